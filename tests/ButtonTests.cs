/*
 * Exercises the button family by sending Unity mouse messages by name, or by calling handler
 * methods directly, then checks scales, active states and the calls logged by a RecordingHandler.
 * Objects are built under an inactive root so that all components wake together when it is
 * activated. Click sends down, up and optionally up-as-button, then runs 30 frames so press and
 * release animations finish before anything is asserted. The order of "pre" and "click" entries,
 * and the toggle state captured at click time, show which button step runs first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Logs each callback as "pre:" or "click:" plus the button's name, in the order the calls arrive.
/// </summary>
public class RecordingHandler : IButtonHandler
{
	public List<string> calls = new List<string>();
	public bool toggleStateAtClick;

	public override void HandleButtonPreClick(GenericButton b) { calls.Add("pre:" + b.name); }

	public override void HandleButtonClick(GenericButton b)
	{
		calls.Add("click:" + b.name);
		// Captures IsOn at click time, so a test can tell whether the toggle flipped before the
		// click reached the handler.
		toggleStateAtClick = b is ToggleButton t && t.IsOn();
	}
}

public class ButtonTests
{
	// An inactive root with a click recorder; objects made under it wake when it is activated.
	internal static RecordingHandler Root(out GameObject root)
	{
		root = new GameObject("Root");
		root.SetActive(false);
		return root.AddComponent<RecordingHandler>();
	}

	internal static GameObject Child(string name, GameObject parent)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Leaving out OnMouseUpAsButton stands for a release away from the button.
	/// </summary>
	internal static void Click(GameObject button, bool asButton = true)
	{
		button.SendMessage("OnMouseDown");
		button.SendMessage("OnMouseUp");
		if (asButton)
			button.SendMessage("OnMouseUpAsButton");
		EngineHost.RunFrames(30);
	}

	[Fact]
	public void CloseDialogButton_ZoomsInAndOutWhilePaused_HandsClickToNearestHandler_ThenDeactivatesDialog()
	{
		EngineHost.Reset();
		// Time is stopped at scale 0, yet the zoom still reaches 1.15 and returns to 1, so the
		// animation does not depend on scaled time.
		Time.timeScale = 0f;
		var outer = Root(out GameObject root);
		var inner = Child("Dialog", root).AddComponent<RecordingHandler>();
		var row = Child("Row", inner.gameObject);
		// A plain IButtonHandler on Row sits between the button and the Dialog recorder, yet the
		// calls are expected on Dialog, and none on the root's recorder.
		row.AddComponent<IButtonHandler>();
		var button = Child("Close", row).AddComponent<CloseDialogButton>();
		button.dialog = Child("Panel", root);
		var leaf = Child("Leaf", Child("Row", button.dialog));
		root.SetActive(true);
		EngineHost.Frame();

		button.SendMessage("OnMouseDown");
		EngineHost.RunFrames(30);
		Assert.Equal(1.15f, button.transform.localScale.x, 3);
		// While the button is pressed, clicks under root are blocked. The handler is called only
		// after the release animation, 30 frames later, and only then is the block lifted.
		Assert.False(GenericButton.CanClick(root));
		button.SendMessage("OnMouseUp");
		button.SendMessage("OnMouseUpAsButton");
		Assert.Empty(inner.calls);
		Assert.True(button.dialog.activeSelf);
		EngineHost.RunFrames(30);
		Assert.Equal(1f, button.transform.localScale.x, 3);
		Assert.Equal(new[] { "pre:Close", "click:Close" }, inner.calls);
		Assert.Empty(outer.calls);
		Assert.True(GenericButton.CanClick(root));
		// Closing deactivates the dialog and also the row and leaf inside it, each checked through
		// activeSelf.
		Assert.False(button.dialog.activeSelf || leaf.transform.parent.gameObject.activeSelf || leaf.activeSelf);
	}

	[Fact]
	public void Press_IsGatedByClickableValidityAndReleaseOverButton()
	{
		EngineHost.Reset();
		var handler = Root(out GameObject root);
		var button = Child("Close", root).AddComponent<CloseDialogButton>();
		button.dialog = Child("Panel", root);
		var other = Toggle(root, "Other");
		Child("Scene", root).AddComponent<SimpleSceneScreenController>().mTransitioningObject = root;
		var options = Child("Options", root).AddComponent<OptionsButton>();
		root.SetActive(true);
		EngineHost.Frame();

		// A release off the button, a non-clickable button, and an options button pressed while
		// mTransitioningObject is set must each produce no handler call.
		Click(button.gameObject, asButton: false);
		button.clickable = false;
		Click(button.gameObject);
		options.SendMessage("OnMouseDown");
		Assert.False(options.isClicked());
		Assert.Empty(handler.calls);

		button.clickable = true;
		// While this button is held, a full click on another button under the same root is
		// ignored. The held button's own release then yields the only pre and click pair.
		button.SendMessage("OnMouseDown");
		Click(other.gameObject);
		Assert.Empty(handler.calls);
		button.SendMessage("OnMouseUp");
		button.SendMessage("OnMouseUpAsButton");
		EngineHost.RunFrames(30);
		Assert.Equal(new[] { "pre:Close", "click:Close" }, handler.calls);
		other.handleMouseDown();
		Assert.True(GenericButton.CanClick(root));
	}

	[Fact]
	public void CardSetButton_LockedSetStopsTreatingMouseUpAsPress()
	{
		EngineHost.Reset();
		var handler = Root(out GameObject root);
		var card = Child("Set", root).AddComponent<CardSetButton>();
		card.isLocked = true;
		root.SetActive(true);
		EngineHost.Frame();

		// Two press and release cycles on a locked set yield one pre and click pair, and
		// handleOnMouseUpAsButton is off afterwards.
		for (int i = 0; i < 2; i++)
		{
			card.handleMouseDown();
			card.SendMessage("OnMouseUp");
			card.SendMessage("OnMouseUpAsButton");
			EngineHost.RunFrames(30);
		}
		Assert.False(card.handleOnMouseUpAsButton);
		Assert.Equal(new[] { "pre:Set", "click:Set" }, handler.calls);
	}

	[Fact]
	public void InfoButton_PressedAndReleasedScale()
	{
		EngineHost.Reset();
		Root(out GameObject root);
		var info = Child("Info", root).AddComponent<InfoButton>();
		root.SetActive(true);

		// The pressed scale is 0.023 and ZoomOut returns it to 0.02, both with z at 0.
		info.handleMouseDown();
		Assert.Equal(new Vector3(0.023f, 0.023f, 0f), info.transform.localScale);
		info.ZoomOut();
		Assert.Equal(new Vector3(0.02f, 0.02f, 0f), info.transform.localScale);
	}

	[Fact]
	public void SelectableButton_StartHidesPressShowsUnhighlightAllHides()
	{
		EngineHost.Reset();
		Root(out GameObject root);
		var a = Child("A", root).AddComponent<SelectableButton>();
		a.selectedStateLayer = Child("SelA", a.gameObject).transform;
		var b = Child("B", root).AddComponent<SelectableButton>();
		b.selectedStateLayer = Child("SelB", b.gameObject).transform;
		root.SetActive(true);
		EngineHost.Frame();
		Assert.False(a.selectedStateLayer.gameObject.activeSelf);

		// Pressing b does not hide a's selected layer; only SwipingPlane.UnhighlightAll clears
		// both.
		a.handleMouseDown();
		b.handleMouseDown();
		Assert.True(a.selectedStateLayer.gameObject.activeSelf);
		Child("Plane", root).AddComponent<SwipingPlane>().UnhighlightAll();
		Assert.False(a.selectedStateLayer.gameObject.activeSelf);
		Assert.False(b.selectedStateLayer.gameObject.activeSelf);
	}

	public class BroadcastReceiver : MonoBehaviour
	{
		public List<bool> received = new List<bool>();
		/// <summary>
		/// Records each value sent with the OnToggled message, in arrival order.
		/// </summary>
		void OnToggled(bool isOn) { received.Add(isOn); }
	}

	static ToggleButton Toggle(GameObject root, string name)
	{
		var toggle = Child(name, root).AddComponent<ToggleButton>();
		toggle.onState = Child("On", toggle.gameObject);
		toggle.offState = Child("Off", toggle.gameObject);
		return toggle;
	}

	[Fact]
	public void ToggleButton_MouseUpTogglesBeforeClick()
	{
		EngineHost.Reset();
		var handler = Root(out GameObject root);
		var toggle = Toggle(root, "Toggle");
		root.SetActive(true);
		EngineHost.Frame();

		Click(toggle.gameObject);
		// toggleStateAtClick being true shows that the flip happened on mouse up, before the click
		// was handled.
		Assert.True(toggle.IsOn());
		Assert.True(handler.toggleStateAtClick);
		Assert.True(toggle.onState.activeSelf && !toggle.offState.activeSelf);
		Assert.Equal(new[] { "pre:Toggle", "click:Toggle" }, handler.calls);
	}

	[Fact]
	public void ToggleButton_BroadcastTogglesAtEndOfFrameOrAtOnceWhenInactive()
	{
		EngineHost.Reset();
		Root(out GameObject root);
		var toggle = Toggle(root, "Toggle");
		var receiver = toggle.gameObject.AddComponent<BroadcastReceiver>();
		root.SetActive(true);

		// While active, Broadcast defers: the state flips and the message arrives only after a
		// frame. While inactive, the state flips at once, true to false, and no message is sent,
		// leaving a single entry.
		toggle.Broadcast("OnToggled");
		Assert.False(toggle.IsOn());
		EngineHost.Frame();
		Assert.True(toggle.IsOn());
		Assert.Equal(new[] { true }, receiver.received);

		root.SetActive(false);
		toggle.Broadcast("OnToggled");
		Assert.False(toggle.IsOn());
		Assert.Single(receiver.received);
	}

	[Fact]
	public void SoundToggleButton_SetsGameControllerSoundAndMutesSources()
	{
		EngineHost.Reset();
		Root(out GameObject root);
		var gc = Child("GC", root);
		gc.tag = "GameController";
		var game = gc.AddComponent<GameController>();
		var sound = gc.AddComponent<SoundController>();
		sound.audioSource = Child("S1", root).AddComponent<AudioSource>();
		sound.audio2Source = Child("S2", root).AddComponent<AudioSource>();
		sound.audio3Source = Child("S3", root).AddComponent<AudioSource>();
		var host = Child("Sound", root);
		// Two toggles share one object. Turning the second off through OnSoundOnBroadcast turns
		// the first off too, and GameController.isSoundEnabled follows.
		var first = host.AddComponent<SoundToggleButton>();
		var second = host.AddComponent<SoundToggleButton>();
		foreach (var t in new[] { first, second })
		{
			t.onState = Child("On", host);
			t.offState = Child("Off", host);
		}
		root.SetActive(true);
		Assert.False(game.isSoundEnabled);

		first.SetIsOn(true);
		Assert.True(game.isSoundEnabled);
		second.OnSoundOnBroadcast(false);
		Assert.False(first.IsOn() || second.IsOn());
		Assert.False(game.isSoundEnabled);
		// Re-enabling the object with both isOn fields true sets isSoundEnabled, so the state is
		// pushed to the game on enable.
		first.isOn = second.isOn = true;
		host.SetActive(false);
		host.SetActive(true);
		Assert.True(game.isSoundEnabled);

		// TurnOnSound mutes or unmutes all three sources, while OnSoundOff stops only the first
		// two and leaves audio3Source playing.
		first.TurnOnSound(false);
		Assert.True(sound.audioSource.mute && sound.audio2Source.mute && sound.audio3Source.mute);
		first.TurnOnSound(true);
		Assert.False(sound.audio3Source.mute);
		foreach (var source in new[] { sound.audioSource, sound.audio2Source, sound.audio3Source })
		{
			source.clip = AudioClip.Create("Music", 44100, 1, 44100, false);
			source.Play();
		}
		first.OnSoundOff();
		Assert.False(sound.audioSource.isPlaying || sound.audio2Source.isPlaying);
		Assert.True(sound.audio3Source.isPlaying);
	}

	[Theory]
	[InlineData(SceneMode.Quest, "I scored 88% of items over all quests in quest mode!", "Mode0")]
	[InlineData(SceneMode.Ask, "I scored 88%\nof Lunar Awards titles\n earned, amazing!", "Mode1")]
	[InlineData(SceneMode.Timed, "I scored 88% of items over all quests in survival mode!", "Mode2")]
	public void ShareButton_ClickFillsShareCardForModeAndScalesPanelIn(SceneMode mode, string message, string icon)
	{
		EngineHost.Reset();
		Root(out GameObject root);
		var plane = Child("Results", root);
		plane.tag = "GameController";
		var result = plane.AddComponent<ResultPlaneAllCounter>();
		// The three targets add up to 0.5 + 0.25 + 0.13 = 0.88, the 88% in every expected message.
		// The mode picks the wording and which of the Mode0 to Mode2 textures goes onto the share
		// card.
		result.resultTargetCD = 0.5f;
		result.resultTargetGP = 0.25f;
		result.resultTargetSA = 0.13f;
		result.targetShareCardIcon = Child("Icon", plane).AddComponent<RawImage>();
		result.targetShareText = Child("Text", plane).AddComponent<Text>();
		result.gameResultIconPrefab = new RawImage[3];
		for (int i = 0; i < 3; i++)
		{
			result.gameResultIconPrefab[i] = Child("Mode" + i, plane).AddComponent<RawImage>();
			result.gameResultIconPrefab[i].texture = new Texture2D(1, 1) { name = "Mode" + i };
		}
		var panel = Child("ResultPlaneShare", plane).transform;
		// The panel named ResultPlaneShare starts at zero scale and must be at full size 0.5 s
		// after the click.
		panel.localScale = Vector3.zero;
		var share = Child("Share", root).AddComponent<ShareButton>();
		GlobalVariables.currentSceneMode = mode;
		root.SetActive(true);
		EngineHost.Frame();

		Click(share.gameObject);
		Assert.Equal(message, result.targetShareText.text);
		Assert.Equal(icon, result.targetShareCardIcon.texture.name);
		EngineHost.RunSeconds(0.5f);
		Assert.Equal(Vector3.one, panel.localScale);
	}
}
