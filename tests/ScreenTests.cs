/*
 * Drives the game screen, view switching and several smaller screen controllers through game
 * objects built in code, button clicks sent as mouse messages and the EngineHost clock. GameScreen
 * returns an inactive screen whose unpause button and paused text are hidden, so each test chooses
 * when its start-up runs by activating it. Views wires a ViewManager to inactive main menu and won
 * screens, so navigation shows up as activeSelf changes. Pause is read from Time.timeScale and
 * AudioListener.pause, and results that cross controllers are read from static state such as
 * PlayerData, DataStore, PlayerPrefs and GarageScreenController.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
	/// <summary>
	/// Parents through the transform only when a parent is given; otherwise the object stays at the
	/// scene root.
	/// </summary>
	internal static GameObject Go(string name, GameObject parent = null)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	internal static GenericButton Btn(string name, GameObject parent = null)
	{
		return Go(name, parent).AddComponent<GenericButton>();
	}

	// A press and release of the button.
	internal static void Click(GenericButton button)
	{
		// Down must come before up; SendMessage reaches every component on the button's object
		// that defines the method.
		button.SendMessage("OnMouseDown");
		button.SendMessage("OnMouseUp");
	}

	// An inactive game screen; its unpause button and paused text hidden.
	static GameScreenController GameScreen(out GameObject go)
	{
		go = Go("GameScreen");
		go.SetActive(false);
		var screen = go.AddComponent<GameScreenController>();
		// Both are children of the screen object and start hidden, so their turning on is the
		// visible sign of a pause.
		screen.unpauseButton = Go("Unpause", go).AddComponent<GGUIButton>();
		screen.unpauseButton.gameObject.SetActive(false);
		screen.pausedText = Go("PausedText", go);
		screen.pausedText.SetActive(false);
		// The end game prefab is a separate root object, and the end dialogs are expected to
		// appear as components on it.
		screen.GAMEPLAY_END_GAME_PREFAB = Go("EndGame");
		return screen;
	}

	static void Views(out GameObject menu, out GameObject won)
	{
		// Both screens start inactive, so a switch to either shows as that object turning on.
		var views = Go("Views").AddComponent<ViewManager>();
		menu = Go("Menu");
		menu.AddComponent<ScreenController>();
		menu.SetActive(false);
		won = Go("Won");
		won.AddComponent<ScreenController>();
		won.SetActive(false);
		views.mainMenuScreenControllerGO = menu;
		views.gameWonScreenControllerGO = won;
	}

	[Fact]
	public void GameScreen_WithoutStartedEvents_PausesAtAwake_ZeroingSteering()
	{
		EngineHost.Reset();
		var screen = GameScreen(out GameObject go);
		// Nonzero steering and held gas are set before activation so the zeroing done by the pause
		// can be seen.
		screen.drive.currentRotate = 30;
		screen.driver.rotationRotate = 12;
		screen.driver.DriverLean = true;
		screen.fingerGasHeld = true;
		go.SetActive(true);

		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.True(screen.unpauseButton.gameObject.activeSelf);
		Assert.True(screen.pausedText.activeSelf);
		Assert.Equal(0f, screen.drive.currentRotate);
		Assert.Equal(0f, screen.driver.rotationRotate);
		Assert.False(screen.driver.DriverLean);
		Assert.False(screen.fingerGasHeld);
	}

	[Fact]
	public void GameScreen_WaitsForEveryStartedEvent_ThenPauses()
	{
		EngineHost.Reset();
		var screen = GameScreen(out GameObject go);
		// In the first frame only this enabled Car starts; the second Car has no StartedEvent and
		// the disabled Track holds the pause back, so time still runs at 1.
		Go("Car").AddComponent<StartedEvent>();
		Go("Car");
		var track = Go("Track").AddComponent<StartedEvent>();
		track.enabled = false;
		// An inactive holder never starts, so it is not waited for.
		var spare = Go("Spare");
		spare.SetActive(false);
		spare.AddComponent<StartedEvent>();
		go.SetActive(true);
		EngineHost.Frame();
		Assert.Equal(1f, Time.timeScale);

		// Enabling Track lets its start run on the next frame, the last awaited event, so the
		// screen pauses.
		track.enabled = true;
		EngineHost.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(screen.unpauseButton.gameObject.activeSelf);
		// One that starts later does not pause the game again.
		screen.Unpause();
		spare.SetActive(true);
		EngineHost.Frame();
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void UnpauseButton_ResumesTime_HidesPauseUi_AndEnablesTheUi()
	{
		EngineHost.Reset();
		// The HUD is a hidden child of the base UI; unpausing is expected to turn it on.
		var ui = Go("UI").AddComponent<GGBaseUI>();
		var hud = Go("Hud", ui.gameObject);
		hud.SetActive(false);
		var screen = GameScreen(out GameObject go);
		go.SetActive(true);

		// A click on a button named UnpauseButton under the screen is expected to undo every part
		// of the pause.
		Click(Btn("UnpauseButton", go));

		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.False(screen.unpauseButton.gameObject.activeSelf);
		Assert.False(screen.pausedText.activeSelf);
		Assert.True(hud.activeSelf);
	}

	[Fact]
	public void GamePauseAndUnpause_LeaveTimeToAnOpenTutorial_ThatAClickShowsAndCloses()
	{
		EngineHost.Reset();
		var screen = GameScreen(out GameObject go);
		go.SetActive(true);
		// Time is resumed and nitro turned on first, so the pause's effect on time, gas and nitro
		// can be seen.
		screen.Unpause();
		GarageScreenController.GarageNitroOn(true);

		go.SendMessage("GamePause");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(screen.driver.gasGone);
		Assert.False(GarageScreenController.isNitroOn);
		go.SendMessage("GameUnpause");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(screen.manatz_AI);

		// An open tutorial sets time to 0 and then owns it: GameUnpause leaves time at 0 but shows
		// the unpause button, and GamePause leaves a timeScale of 1 as it is.
		screen.ShowTutorial("Brakes");
		var tutorial = GameObject.Find("TutorialDialogController").GetComponent<TutorialDialogsController>();
		Assert.Equal("Brakes", tutorial.sectionName);
		Assert.Equal(0f, Time.timeScale);
		screen.unpauseButton.gameObject.SetActive(false);
		go.SendMessage("GameUnpause");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(screen.unpauseButton.gameObject.activeSelf);
		Time.timeScale = 1;
		go.SendMessage("GamePause");
		Assert.Equal(1f, Time.timeScale);
		// After 1.6 seconds the tutorial still has zero scale; one full click grows it, and a
		// second closes it and records the click in PlayerPrefs.
		EngineHost.RunSeconds(1.6f);
		Assert.Equal(Vector3.zero, tutorial.transform.localScale);
		EngineHost.PressMouseButton(0);
		EngineHost.ReleaseMouseButton(0);
		EngineHost.RunSeconds(0.1f);
		Assert.NotEqual(Vector3.zero, tutorial.transform.localScale);
		EngineHost.PressMouseButton(0);
		EngineHost.ReleaseMouseButton(0);
		EngineHost.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Watcher.TutorialDialog.True.Click"));
		Assert.Equal(Vector3.zero, tutorial.transform.localScale);
		// No line logged during the whole tutorial run may mention an exception.
		Assert.DoesNotContain(EngineHost.Logs, line => line.Contains("Exception"));
	}

	[Fact]
	public void ExitButton_GoesToMainMenuThroughViewManager()
	{
		EngineHost.Reset();
		Views(out GameObject menu, out _);
		GameScreen(out GameObject go);
		go.SetActive(true);

		// The click goes through the ViewManager from Views, so the switch shows as the menu
		// activating and the game screen deactivating.
		Click(Btn("ExitButton", go));

		Assert.True(menu.activeSelf);
		Assert.False(go.activeSelf);
		Assert.Contains(EngineHost.Logs, line => line.Contains("QUITTING GAME"));
	}

	[Fact]
	public void AdVideo_UnpausesAlways_DoublesMoneyOnlyWhenFinished()
	{
		EngineHost.Reset();
		var screen = GameScreen(out GameObject go);
		go.SetActive(true);
		PlayerData.money = 150;

		// An unfinished video only unpauses; a finished one doubles the money, 150 to 300.
		screen.OnAdColonyVideoFinished(false);
		Assert.Equal(150, PlayerData.money);
		Assert.Equal(1f, Time.timeScale);
		screen.OnAdColonyVideoFinished(true);
		Assert.Equal(300, PlayerData.money);
	}

	[Fact]
	public void HideKeypadButtons_OneHuePerAlphanumericLabel_KeptAcrossCalls()
	{
		EngineHost.Reset();
		// The colour map is static, so it is cleared to make the first call build it.
		DataStore.keypadColorsDictionary = null;
		var keypads = Go("KeypadsScene");
		Image Key(string label)
		{
			var key = Go("Key " + label, keypads);
			key.AddComponent<Button>();
			var image = key.AddComponent<Image>();
			// Every key starts at the same colour, which in HSV has value 0.8 and saturation (0.8
			// - 0.2) / 0.8 = 0.75; the test expects both kept and only the hue replaced.
			image.color = new Color(0.8f, 0.2f, 0.2f);
			Go("Label", key).AddComponent<Text>().text = label;
			return image;
		}
		// A-1 and A1 are expected to share the hue stored under A1, so together with B the map
		// holds two entries.
		Image dashed = Key("A-1"), plain = Key("A1"), other = Key("B");
		var screen = GameScreen(out GameObject go);
		go.SetActive(true);

		screen.HideKeypadButtons();
		Assert.Equal(2, DataStore.keypadColorsDictionary.Count);
		Color.RGBToHSV(dashed.color, out float hue, out float saturation, out float value);
		Assert.Equal(DataStore.keypadColorsDictionary["A1"], hue, 3);
		Assert.Equal(0.75f, saturation, 3);
		Assert.Equal(0.8f, value, 3);
		Assert.Equal(dashed.color, plain.color);

		// Overwriting B's entry shows that a later call reuses stored hues instead of picking new
		// ones, and adds no entries.
		DataStore.keypadColorsDictionary["B"] = 0.5f;
		screen.HideKeypadButtons();
		Color.RGBToHSV(other.color, out hue, out _, out _);
		Assert.Equal(0.5f, hue, 3);
		Assert.Equal(2, DataStore.keypadColorsDictionary.Count);
	}

	[Fact]
	public void GameOverWin_EndsTheRace_PausesAndStopsEvents()
	{
		EngineHost.Reset();
		var screen = GameScreen(out GameObject go);
		go.SetActive(true);
		screen.Unpause();
		// passEvents is switched on so the win can be seen turning it off.
		SymManager.passEvents = true;

		screen.GameOverWin();

		Assert.True(screen.driver.GameIsOver);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(SymManager.passEvents);
		Assert.Equal(1, screen.numOfEnemiesKilled);
	}

	[Fact]
	public void GameOverLost_StopsDriver_AndShowsLostDialogOnce()
	{
		EngineHost.Reset();
		Views(out _, out _);
		var screen = GameScreen(out GameObject go);
		go.SetActive(true);
		GarageScreenController.GarageNitroOn(true);

		screen.GameOverLost();
		// Calling the delayed dialog directly skips the wait; Assert.Single checks that
		// GameOverLost and this call together add only one dialog.
		screen.ShowLostLevelDialogAfterDelay();

		Assert.True(screen.driver.gasGone);
		Assert.False(GarageScreenController.isNitroOn);
		var dialog = Assert.Single(screen.GAMEPLAY_END_GAME_PREFAB.GetComponents<LostLevelDialogController>());
		Assert.True(dialog.isShowing);
	}

	[Fact]
	public void GameWinScreen_OpensOnceWithCoinsBonus_AndClosingSwitchesToWonScreen()
	{
		EngineHost.Reset();
		Views(out _, out GameObject won);
		var screen = GameScreen(out GameObject go);
		var coins = Go("CoinsBonus", screen.GAMEPLAY_END_GAME_PREFAB);
		coins.SetActive(false);
		go.SetActive(true);

		// The second call must not add another dialog, and the inactive coins bonus child of the
		// prefab must be turned on.
		screen.ShowGameWinScreen();
		screen.ShowGameWinScreen();
		var dialog = Assert.Single(screen.GAMEPLAY_END_GAME_PREFAB.GetComponents<EndLevelDialogController>());
		Assert.True(dialog.isShowing);
		Assert.True(coins.activeSelf);

		// OK on the dialog closes it and switches from the game screen to the won screen through
		// the ViewManager.
		Click(Btn("OkButton", dialog.gameObject));
		Assert.False(dialog.isShowing);
		Assert.True(won.activeSelf);
		Assert.False(go.activeSelf);
	}

	[Fact]
	public void ArrowKeysOrF1_SetTutorialToMinusOne()
	{
		EngineHost.Reset();
		GameScreen(out GameObject go);
		go.SetActive(true);
		PlayerData.tutorial = 3;
		// A frame with no key leaves the tutorial step alone; F1 or the left arrow sets it to -1.
		EngineHost.Frame();
		Assert.Equal(3, PlayerData.tutorial);

		EngineHost.PressKey(KeyCode.F1);
		EngineHost.Frame();
		Assert.Equal(-1, PlayerData.tutorial);
		PlayerData.tutorial = 3;
		EngineHost.PressKey(KeyCode.LeftArrow);
		EngineHost.Frame();
		Assert.Equal(-1, PlayerData.tutorial);
	}

	[Fact]
	public void GameWonScreen_RemovesFlightInProgress_AndDisablesClickedButton()
	{
		EngineHost.Reset();
		var flight = Go("FlightInProgress");
		var won = Go("Won");
		won.AddComponent<GameWonScreenController>();
		var next = Btn("Next", won);
		// One frame lets the won screen start and the destroy finish, after which == null reports
		// the flight object gone.
		EngineHost.Frame();
		Assert.True(flight == null);

		// The click disables the GenericButton component itself, not its game object.
		Click(next);
		Assert.False(next.enabled);
	}

	[Fact]
	public void HelpScreen_LogsTheClickedButton()
	{
		EngineHost.Reset();
		var help = Go("Help");
		help.AddComponent<HelpScreenController>();

		Click(Btn("Rules", help));

		// The logged line joins a fixed prefix with the clicked button's object name.
		Assert.Contains("UI: Button click Rules", EngineHost.Logs);
	}

	[Fact]
	public void WinGameScreen_TitlesBackButton_AndHidesAndSavesPreviousWhileItsNextScreen()
	{
		EngineHost.Reset();
		var previous = Go("LevelScreen").AddComponent<ScreenController>();
		var go = Go("WinScreen");
		go.SetActive(false);
		var win = go.AddComponent<WinGameScreenController>();
		win.mBackButton = Btn("Back", go);
		// The title holds both a GenericLabel and a Text on one object, and the label's text is
		// read back from that Text.
		win.mBackButton.mTitle = Go("Title", win.mBackButton.gameObject).AddComponent<GenericLabel>();
		var title = win.mBackButton.mTitle.gameObject.AddComponent<Text>();
		win.mPrevScreenController = previous;
		go.SetActive(true);
		EngineHost.Frame();
		Assert.Equal("Back", title.text);
		Assert.True(previous.isShowing);

		// Once previous names the win screen as its next screen, the following frame hides
		// previous and saves its object name under ScreenData3.
		previous.mNextScreenController = win;
		EngineHost.Frame();
		Assert.False(previous.isShowing);
		Assert.Equal("LevelScreen", PlayerPrefs.GetString("ScreenData3"));
	}
}
