/*
 * Tests map level buttons, counting texts and swiping planes, each built under the root from
 * ButtonTests.Root and started by activating that root once every child is wired. Level buttons
 * read the unlocked count from PlayerData, select levels on MainScreen and play an unlock
 * sequence. Swiping planes turn mouse drags and focus requests into x positions and lerp targets;
 * the world-select plane also moves KimController between worlds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Xunit;

public class SwipingPlaneTests
{
	static GameObject Child(string name, GameObject parent) => ButtonTests.Child(name, parent);

	static GameObject Root()
	{
		ButtonTests.Root(out GameObject root);
		return root;
	}

	/// <summary>
	/// The play button sits under Bar, and the TweenAlpha on Bar starts disabled so the unlock test
	/// can see it turned on. MapPanel is the scroll rect's content child.
	/// </summary>
	static MainScreen Map(GameObject root, out TweenAlpha fade)
	{
		var main = Child("Main", root).AddComponent<MainScreen>();
		main.mapScrollRect = Child("Map", root).AddComponent<ScrollRect>();
		Child("MapPanel", main.mapScrollRect.gameObject).AddComponent<RectTransform>();
		main.playButton = Child("Play", Child("Bar", root));
		fade = main.playButton.transform.parent.gameObject.AddComponent<TweenAlpha>();
		fade.enabled = false;
		main.levelNum = Child("Num", root);
		main.levelNum.AddComponent<TextMeshProUGUI>();
		return main;
	}

	[Fact]
	public void LevelButton_AwakeLocksLevelsAboveUnlockedAndTapSelects_ThenOtherButtonsPress()
	{
		EngineHost.Reset();
		var root = Root();
		var close = Child("Close", root).AddComponent<CloseDialogButton>();
		close.dialog = Child("Dialog", root);
		Child("Player", root).AddComponent<PlayerData>().levelsUnlocked = 0;
		var main = Map(root, out _);
		var audio = Child("Audio", root).AddComponent<AudioController>();
		audio.buttonClick = AudioClip.Create("Click", 4410, 1, 44100, false);
		var buttons = new List<LevelButton>();
		foreach (int n in new[] { 1, 2, 11 })
		{
			var b = Child("b", root).AddComponent<LevelButton>();
			b.levelNo = n;
			b.isLocked = true;
			buttons.Add(b);
		}
		// With zero levels unlocked, activation still opens level 1 and keeps level 2 locked. Each
		// button is named LevelButton plus its number.
		root.SetActive(true);
		Assert.Equal("LevelButton2", buttons[1].name);
		Assert.False(buttons[0].isLocked);
		Assert.True(buttons[1].isLocked);

		// A press on a locked button only counts the click; it does not select.
		buttons[1].SendMessage("OnMouseDown");
		Assert.Equal(1, buttons[1].clickCount);
		Assert.False(buttons[1].isClicked());
		buttons[2].isLocked = false;
		ButtonTests.Click(buttons[2].gameObject);
		Assert.Equal(11, main.selectedMapLevel);
		Assert.Equal("11th", main.levelNum.GetComponent<TextMeshProUGUI>().text);
		Assert.Single(EngineHost.PlayedClips, audio.buttonClick);
		ButtonTests.Click(close.gameObject);
		Assert.False(close.dialog.activeSelf);
		ButtonTests.Click(buttons[0].gameObject);
		Assert.Equal(1, main.selectedMapLevel);
		// Selecting 11 and then 1 each played the click clip, and the close button added none, so
		// the total is two.
		Assert.Equal(2, EngineHost.PlayedClips.FindAll(c => c == audio.buttonClick).Count);
		// Ordinals take st, nd and rd except in the teens: 12th and 13th, but 21st.
		Assert.Equal(new[] { "1st", "2nd", "3rd", "4th", "12th", "13th", "21st" },
			System.Array.ConvertAll(new[] { 1, 2, 3, 4, 12, 13, 21 }, Misc.AddOrdinal));
	}

	[Fact]
	public void LevelButton_UnlockSequencePlaysWaitsAndFadesInPlayButton()
	{
		EngineHost.Reset();
		var root = Root();
		Child("Player", root).AddComponent<PlayerData>().levelsUnlocked = 4;
		var main = Map(root, out TweenAlpha fade);
		var button = Child("b", root).AddComponent<LevelButton>();
		var grow = button.gameObject.AddComponent<TweenScale>();
		grow.enabled = false;
		button.unlockParticle = Child("Fx", button.gameObject).AddComponent<ParticleSystem>();
		button.levelNo = 4;
		Child("b3", root).AddComponent<LevelButton>().levelNo = 3;
		// Button 4 matches the four unlocked levels. Activation scrolls the map fully right,
		// starts its scale tween and particles, and disables scrolling. Half a second later the
		// button unlocks; two seconds after that, the play bar fades toward 1 and scrolling
		// returns.
		root.SetActive(true);

		Assert.Equal(1f, main.mapScrollRect.horizontalNormalizedPosition);
		Assert.True(grow.enabled);
		Assert.True(button.unlockParticle.isPlaying);
		Assert.False(main.mapScrollRect.enabled);
		EngineHost.RunSeconds(0.5f);
		Assert.False(button.isLocked);
		EngineHost.RunSeconds(2f);
		Assert.Equal(1f, fade.to);
		Assert.True(fade.enabled);
		Assert.True(main.mapScrollRect.enabled);
	}

	[Fact]
	public void TimeCountingText_CountsAsClockAndZoomsShareIconInWhenDone_PlainCountShowsNumber()
	{
		EngineHost.Reset();
		var root = Root();
		var counter = Child("Time", root).AddComponent<TimeCountingText>();
		var text = counter.gameObject.AddComponent<Text>();
		var plain = Child("Plain", root).AddComponent<CountingText>();
		plain.gameObject.AddComponent<Text>();
		Child("TargetShareIconNone", root);
		var icon = Child("TargetShareIcon", root).AddComponent<ShareButton>();
		icon.gameObject.SetActive(false);
		root.SetActive(true);

		// A zero-to-zero count prints at once in minutes:seconds:hundredths. A count to 4283
		// therefore ends as 00:42:83 and reads 00:21: halfway through its two seconds.
		counter.StartCountingTime(0, 0, 1f, " s", "");
		Assert.Equal("00:00:00 s", text.text);
		counter.StartCountingTime(0, 4283, 2f, " s", "");
		plain.prefix = "x";
		plain.suffix = " s";
		plain.CountTo(7);
		EngineHost.RunSeconds(1f);
		Assert.Equal("x7 s", plain.tweenContent.text);
		Assert.StartsWith("00:21:", text.text);
		EngineHost.RunSeconds(1.1f);
		Assert.Equal("00:42:83 s", text.text);
		// GameObject.Find sees only active objects, so null means the placeholder icon was removed
		// or hidden once counting ended. A second later the share icon is active at full scale.
		Assert.Null(GameObject.Find("TargetShareIconNone"));
		EngineHost.RunSeconds(1f);
		Assert.True(icon.gameObject.activeSelf);
		Assert.Equal(Vector3.one, icon.transform.localScale);
	}

	/// <summary>
	/// The camera is tagged MainCamera so Camera.main resolves to it. The listed items, plus Next
	/// and Previous, are children of the plane.
	/// </summary>
	static T Plane<T>(GameObject root, int items) where T : SwipingPlane
	{
		var cam = Child("Cam", root);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		cam.AddComponent<Camera2DController>();
		Child("BackButtonNoShake", root).AddComponent<ShareButton>();
		var plane = Child("Plane", root).AddComponent<T>();
		Child("Next", plane.gameObject);
		Child("Previous", plane.gameObject);
		plane.gameObjectsArrayList = new List<GameObject>();
		for (int i = 0; i < items; i++)
			plane.gameObjectsArrayList.Add(Child("Item" + i, plane.gameObject));
		return plane;
	}

	[Fact]
	public void SwipingPlane_RegistersDragsAndResetsNeighbours()
	{
		EngineHost.Reset();
		var root = Root();
		var plane = Plane<SwipingPlane>(root, 3);
		root.SetActive(true);
		foreach (var item in plane.gameObjectsArrayList)
			item.transform.localPosition = Vector3.one;
		EngineHost.Frame();
		// Start registers the plane with the camera controller and resets items 1 and 2 to the
		// origin, leaving item 0 where it was.
		Assert.Same(plane.gameObject, Camera.main.GetComponent<Camera2DController>().triggeredCamera);
		Assert.Equal(Vector3.zero, plane.gameObjectsArrayList[2].transform.localPosition);
		Assert.Equal(Vector3.zero, plane.gameObjectsArrayList[1].transform.localPosition);
		Assert.Equal(Vector3.one, plane.gameObjectsArrayList[0].transform.localPosition);

		// With previousX at 300, a drag from 400 to 200 leaves x at 1. A further drag to 100 in
		// the next frame brings it to 2.
		plane.previousX = 300;
		EngineHost.MousePosition = new Vector3(400, 0, 0);
		plane.SendMessage("OnMouseDown");
		EngineHost.MousePosition = new Vector3(200, 0, 0);
		plane.SendMessage("OnMouseDrag");
		plane.SendMessage("OnMouseUp");
		Assert.Equal(1f, plane.x, 3);
		EngineHost.Frame();
		EngineHost.MousePosition = new Vector3(100, 0, 0);
		plane.SendMessage("OnMouseDrag");
		Assert.Equal(2f, plane.x, 3);

		float[] angles = { 30, 350, 90 };
		for (int i = 0; i < 3; i++)
			plane.gameObjectsArrayList[i].transform.localEulerAngles = new Vector3(0, angles[i], 0);
		// Focusing the item at 350 degrees sets the target to -340. diffLerp is the distance from
		// the current x of 2 to that target, which is 342. After one second x has arrived.
		plane.focusToGameObject(plane.gameObjectsArrayList[1]);
		Assert.Equal(-340f, plane.targetLerpX, 2);
		Assert.Equal(342f, plane.diffLerp, 2);
		Assert.InRange(plane.previousX, 50, 79);
		Assert.Same(plane.gameObjectsArrayList[1], plane.focusedGameObject);
		EngineHost.RunSeconds(1f);
		Assert.Equal(-340f, plane.x, 2);
	}

	[Fact]
	public void WorldSelectSwipingPlane_MovesHiddenTargetInOrAutomovesToCentre()
	{
		EngineHost.Reset();
		var root = Root();
		var screenGO = Child("Screen", root);
		var screen = screenGO.AddComponent<WorldSelectScreenController>();
		screen.dialogs = new[] { Child("D0", root), Child("D1", root) };
		screen.enabled = false;
		screen.pageCount = 2;
		var maps = Child("World Scrolling Panel", screenGO);
		var map2 = Child("Map2", maps);
		Child("Map1", maps);
		map2.SetActive(false);
		MenuManager.setSelectedLevel(60);
		var plane = Plane<WorldSelectSwipingPlane>(screenGO, 1);
		var kim = Child("Kim", root).AddComponent<KimController>();
		plane.mKimObject = kim.gameObject;
		plane.mGridLayout = Child("Grid", root).AddComponent<SwipingGridLayout>();
		var worlds = plane.mGridLayout.items;
		for (int i = 0; i < 10; i++)
			worlds.Add(Child("World" + i, plane.mGridLayout.gameObject));
		worlds[9].SetActive(false);
		root.SetActive(true);

		// Focusing world 8 over forty frames moves KimController to index 8 and activates Map2.
		plane.focusToGameObject(worlds[8]);
		EngineHost.RunFrames(40);
		Assert.Equal(8, kim.worldIndex);
		Assert.True(map2.activeSelf);
		// With mQuickFocus, going back to world 0 uses AUTO_MOVE_TO_CENTER over 16 animation
		// frames. KimController is suspended until the move ends within twenty frames.
		plane.mQuickFocus = true;
		plane.focusToGameObject(worlds[0]);
		Assert.Equal(SwipingState.AUTO_MOVE_TO_CENTER, plane.mState);
		Assert.Equal(16, plane.mDeltaAnimationFrame);
		Assert.True(kim.isNextActionSuspended);
		EngineHost.RunFrames(20);
		Assert.False(kim.isNextActionSuspended || plane.mAutomoveTweening);
		Assert.Equal(new[] { 0, 0 }, new[] { kim.worldIndex, plane.mGridDescriptionMarginTop });

		// A nearby world uses AUTO_MOVE, and KimController arrives on the next frame.
		plane.focusToGameObject(worlds[2]);
		Assert.Equal(SwipingState.AUTO_MOVE, plane.mState);
		EngineHost.Frame();
		Assert.Equal(2, kim.worldIndex);
		// Focusing the hidden world 9 activates it and hides world 5.
		plane.focusToGameObject(worlds[9]);
		Assert.True(worlds[9].activeSelf);
		Assert.False(worlds[5].activeSelf);
	}
}
