/*
 * Tests the world-select screen, win board, stat screen and title screen against the static state
 * of PlayerDataManager and MenuManager. The Child helper takes a slash path and reuses existing
 * children, so TextAt reaches the same Text a screen wrote into. Scene changes are read from
 * EngineHost.ActiveScene. The stat tests fetch over HTTP from a LocalHttpServer and poll for the
 * answer with Wait.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using B = GenericButton.Type;
using PD = PlayerDataManager;

public class WorldMapTests
{
	/// <summary>
	/// Path of the carrot counter text, which World gives a CountingText.
	/// </summary>
	const string Counter = "Main Panel/Status Info/Sprite/Text";

	/// <summary>
	/// Walks each path segment, reusing an existing child of that name or creating one, and returns
	/// the last. The same path twice yields the same object.
	/// </summary>
	static GameObject Child(string path, GameObject parent)
	{
		foreach (string name in path.Split('/'))
		{
			Transform found = parent.transform.Find(name);
			GameObject go = found != null ? found.gameObject : new GameObject(name);
			go.transform.parent = parent.transform;
			parent = go;
		}
		return parent;
	}

	/// <summary>
	/// Returns an existing Text or adds one, so repeated calls on one path share a single
	/// component.
	/// </summary>
	static Text TextAt(string path, GameObject parent)
	{
		GameObject go = Child(path, parent);
		return go.GetComponent<Text>() ?? go.AddComponent<Text>();
	}

	static GenericButton Button(string path, GameObject parent, B type = B.GENERIC_BUTTON)
	{
		var button = Child(path, parent).AddComponent<GenericButton>();
		button.buttonType = type;
		return button;
	}

	/// <summary>
	/// Presses and releases, then runs one simulated second for any delayed response.
	/// </summary>
	static void Click(GenericButton button)
	{
		button.SendMessage("OnMouseDown");
		button.SendMessage("OnMouseUp");
		EngineHost.RunSeconds(1f);
	}

	/// <summary>
	/// Polls up to 3000 frames with a 2 ms real sleep each, at least six seconds. This lets work
	/// outside the frame loop, such as an HTTP answer, arrive; the final check decides the result.
	/// </summary>
	static bool Wait(Func<bool> done)
	{
		for (int i = 0; i < 3000 && !done(); i++)
		{
			EngineHost.Frame();
			Thread.Sleep(2);
		}
		return done();
	}

	/// <summary>
	/// Built inactive so the screen starts with its dialogs, counter, three map pages and next/prev
	/// buttons already wired; dialogs[0] is the Message Dialog holding Title and Message. withPlane
	/// adds a main camera with Camera2DController and a one-item swiping plane.
	/// </summary>
	static WorldSelectScreenController World(out GameObject go, bool withPlane = false)
	{
		go = new GameObject("World");
		go.SetActive(false);
		var screen = go.AddComponent<WorldSelectScreenController>();
		screen.dialogs = new[] { TextAt("Message Dialog/Title", go).transform.parent.gameObject, Child("YesNo Dialog", go) };
		screen.dialogs[0].AddComponent<GenericDialogController>();
		TextAt("Message Dialog/Message", go);
		screen.dialogs[1].AddComponent<YesNoDialogController>();
		Child("Main Panel/Status Info/Sprite", go).AddComponent<UnityEngine.UI.Button>();
		TextAt(Counter, go).gameObject.AddComponent<CountingText>();
		screen.pageCount = 3;
		for (int map = 1; map <= 3; map++)
			Child("World Scrolling Panel/Map" + map + "/Level Buttons", go);
		screen.nextButton = Button("Next/Button", go).transform.parent.gameObject;
		screen.prevButton = Button("Prev/Button", go).transform.parent.gameObject;
		if (withPlane)
		{
			MainCamera().AddComponent<Camera2DController>();
			Child("Plane", go).AddComponent<WorldSelectSwipingPlane>().gameObjectsArrayList = new List<GameObject> { Child("Plane/Item", go) };
		}
		go.SetActive(true);
		EngineHost.Frame();
		return screen;
	}

	[Fact]
	public void WorldSelect_Start()
	{
		EngineHost.Reset();
		// With the skip flag set, start shows the skip dialog for level 7 and clears the flag. The
		// counter reaches the 12 carrots within 1.5 seconds, and the status button opens the Store
		// Dialog.
		PD.setData(PD.NUMBER_OF_CARROTS, 12);
		PD.setData(MenuManager.PREF_KEY_LAST_LEVEL_SKIPPED, 7);
		WorldScreenController.shouldShowSkipLevelDialog = true;
		var screen = World(out GameObject go);
		Assert.Same(screen, WorldSelectScreenController.Get());
		Assert.Equal("Skip Level", TextAt("Message Dialog/Title", go).text);
		Assert.StartsWith("Level 7 ", TextAt("Message Dialog/Message", go).text);
		Assert.False(WorldScreenController.shouldShowSkipLevelDialog);
		EngineHost.RunSeconds(1.5f);
		Assert.Equal("12", TextAt(Counter, go).text);
		go.transform.Find("Main Panel/Status Info/Sprite").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
		Assert.NotNull(GameObject.Find("Store Dialog"));
	}

	[Fact]
	public void WorldSelect_PromptToWatchVideo_AndItsReward()
	{
		EngineHost.Reset();
		PD.setData(PD.NUMBER_OF_CARROTS, 5);
		var screen = World(out GameObject go);
		var rewarded = MenuManager.GetComponent<AdmobAdsManager>().rewardedAdsController;
		var yesNo = go.transform.Find("YesNo Dialog").GetComponent<YesNoDialogController>();
		// When no rewarded video is ready, the screen only checks and preloads, with no dialog.
		// Once a video is ready it asks, and OK shows one video.
		screen.PromptToWatchVideo();
		Assert.Equal(new[] { "IsReady", "PreloadRewardedAds" }, rewarded.calls);
		Assert.False(yesNo.isShowing);
		rewarded.isReady = true;
		screen.PromptToWatchVideo();
		Assert.True(yesNo.isShowing);
		yesNo.HandleButtonClick(Button("YesNo Dialog/OK", go, B.OK_BUTTON));
		Assert.Equal(1, rewarded.videosShown);

		// An unfinished video gives nothing. A finished one adds 3 carrots (5 to 8), updates the
		// counter and announces the reward in an Alert Dialog.
		screen.OnVideoFinished(false);
		Assert.Equal(5, PD.getData(PD.NUMBER_OF_CARROTS));
		Assert.Null(go.transform.Find("Alert Dialog"));
		screen.OnVideoFinished(true);
		Assert.Equal(8, PD.getData(PD.NUMBER_OF_CARROTS));
		Assert.Equal("8", TextAt(Counter, go).text);
		Assert.Equal("You get for free 3 Carrots", go.transform.Find("Alert Dialog/Message").GetComponent<Text>().text);
	}

	[Fact]
	public void WorldSelect_TipByVisitCount()
	{
		EngineHost.Reset();
		// The visit counter is static, so it is reset through reflection to start the tip sequence
		// fresh.
		typeof(WorldSelectScreenController).GetField("numberOfTimesThisScreenHasBeenVisited", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
		World(out GameObject go);
		var titles = new List<string>();
		for (int visit = 0; visit < 4; visit++)
		{
			// The title is reset to "-" before each visit, so an unchanged "-" means that visit
			// showed no dialog. Visits one to four give a tip, nothing, the same tip, then another
			// tip.
			TextAt("Message Dialog/Title", go).text = "-";
			go.GetComponent<WorldSelectScreenController>().ShowMessageDialog();
			titles.Add(TextAt("Message Dialog/Title", go).text);
		}
		Assert.Equal(new[] { "Free Carrots", "-", "Free Carrots", "Hints and Shuffles" }, titles);
	}

	[Fact]
	public void WorldSelect_MilestoneAtFourForNovice()
	{
		EngineHost.Reset();
		var screen = World(out _);
		// Three levels done, or 25 with the other progress values set, shows nothing; exactly four
		// done shows the Info Dialog.
		PD.setData(PD.LEVELS_DONE, 3);
		screen.ShowLevelSelectSectionAds();
		Assert.Null(GameObject.Find("Info Dialog"));
		PD.setData(PD.LEVELS_DONE, 25);
		PD.setData(MenuManager.PREF_KEY_LAST_LEVEL_SKIPPED, 4);
		PD.setData(PD.NUMBER_OF_CARROTS_IAPS, 4);
		screen.ShowLevelSelectSectionAds();
		Assert.Null(GameObject.Find("Info Dialog"));
		PD.setData(PD.LEVELS_DONE, 4);
		screen.ShowLevelSelectSectionAds();
		Assert.Equal("Our Website", TextAt("Title", GameObject.Find("Info Dialog")).text);
	}

	[Fact]
	public void WorldSelect_GetLevelButtonAndClick()
	{
		EngineHost.Reset();
		var screen = World(out GameObject go);
		var button = Button("World Scrolling Panel/Map2/Level Buttons/Level24", go, B.LOCKED_BUTTON);
		var bare = Button("Bare", go, B.LOCKED_BUTTON);
		button.mLocked = bare.mLocked = true;
		// GetLevelButton(73) must find Level24 under Map2 while level 3 is selected, and store 73
		// in that button's data.
		MenuManager.setSelectedLevel(3);
		Assert.Same(button.gameObject, screen.GetLevelButton(73));
		Assert.Equal(73, button.buttonData["levelNumber"]);
		EngineHost.Frame();
		// The bare button has no level data, and clicking it leaves the selection at 0. The locked
		// button selects 73 but stays on this scene; only once unlocked does a click load
		// GameScreen.
		Click(bare);
		Assert.Equal(0, MenuManager.getSelectedLevel());
		Click(button);
		Assert.Equal(73, MenuManager.getSelectedLevel());
		Assert.NotEqual("GameScreen", EngineHost.ActiveScene);
		button.mLocked = false;
		MenuManager.setSelectedLevel(3);
		Click(button);
		Assert.Equal(73, MenuManager.getSelectedLevel());
		Assert.Equal("GameScreen", EngineHost.ActiveScene);
	}

	[Fact]
	public void WorldSelect_Tabbing()
	{
		EngineHost.Reset();
		var screen = World(out GameObject go, true);
		var plane = go.GetComponentInChildren<WorldSelectSwipingPlane>();
		var tab = Button("Tab", go);
		var level = Button("World Scrolling Panel/Map1/Level Buttons/Level1", go);
		Func<int, GameObject> map = m => go.transform.Find("World Scrolling Panel/Map" + m).gameObject;
		map(2).SetActive(false);
		tab.pageNumber = 1;
		// Tabbing right from page 1 activates Map2, and tabbing left from page 2 reactivates Map1;
		// both report handled. Half a second later next and prev are scaled to zero.
		Assert.True(screen.HandleTabbingRight(tab));
		Assert.True(map(2).activeSelf);
		Assert.Same(level.gameObject, screen.GetLevelButton(0));
		Assert.Equal(0, level.buttonData["levelNumber"]);
		map(1).SetActive(false);
		tab.pageNumber = 2;
		Assert.True(screen.HandleTabbingLeft(tab));
		Assert.True(map(1).activeSelf);
		EngineHost.RunSeconds(0.5f);
		Assert.Equal(Vector3.zero, screen.nextButton.transform.localScale);
		Assert.Equal(Vector3.zero, screen.prevButton.transform.localScale);

		tab.pageNumber = 1;
		float start = plane.targetLerpX;
		// Up then down on page 1 leaves the plane's target one dragStep past start, and x catches
		// up within a second. Down on page 2 brings the target back to start.
		screen.HandleTabbingUp(tab);
		screen.HandleTabbingDown(tab);
		Assert.Equal(start + plane.dragStep, plane.targetLerpX);
		EngineHost.RunSeconds(1f);
		Assert.Equal(plane.targetLerpX, plane.x);
		tab.pageNumber = 2;
		screen.HandleTabbingDown(tab);
		Assert.Equal(start, plane.targetLerpX);

		// With a Bottom Panel present and a hint showing, tabbing is refused.
		new GameObject("Bottom Panel");
		GenericHelpers.ShowHint("hint");
		Assert.False(screen.HandleTabbingLeft(tab));
	}

	static GameObject MainCamera()
	{
		var camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>
	/// The board sits under an Animator holder; the particles start inactive and the board starts
	/// at scale zero.
	/// </summary>
	static WinBoardController WinBoard(out ParticleSystem particles)
	{
		MainCamera();
		var level = new GameObject("Level");
		particles = Child("Level Completed Particles", level).AddComponent<ParticleSystem>();
		particles.gameObject.SetActive(false);
		Child("Holder", level).AddComponent<Animator>();
		var board = Child("Holder/Board", level).AddComponent<WinBoardController>();
		board.camerator = Child("Camerator", level);
		EngineHost.Frame();
		return board;
	}

	[Fact]
	public void WinBoard_ShowRecordsAndPreloads_HideAndOk()
	{
		EngineHost.Reset();
		WinBoardController.IsTutorialLevel = false;
		MenuManager.setLevelCount(50, 1);
		MenuManager.setSelectedLevel(4);
		PD.setData(PD.MAX_LEVEL, 2);
		var ads = MenuManager.GetComponent<AdmobAdsManager>().interstitialAdsController;
		ads.isReady = true;
		var board = WinBoard(out ParticleSystem particles);
		Assert.Equal(Vector3.zero, board.transform.localScale);
		board.ShowWithoutTween();
		Assert.Equal(Vector3.one, board.transform.localScale);
		// Show on selected level 4 raises MAX_LEVEL from 2 to 5 and disables the holder animator.
		// A second Show at level 9 leaves MAX_LEVEL at 5.
		board.Show();
		Assert.Equal(5, PD.getData(PD.MAX_LEVEL));
		Assert.False(board.GetComponentInParent<Animator>().enabled);
		// Within four seconds the ready interstitial is shown once and flagged to preload again.
		// The board then waits on its dialog instead of leaving the scene.
		EngineHost.RunSeconds(4f);
		Assert.Equal(1, ads.interstitialsShown);
		Assert.True(ads.preloadAgain);
		Assert.True(board.isOnDialog && !board.isAdjusting);
		Assert.NotEqual(LoadingScreen.TITLE_SCREEN, EngineHost.ActiveScene);
		MenuManager.setSelectedLevel(9);
		board.Show();
		Assert.Equal(5, PD.getData(PD.MAX_LEVEL));

		// Hide deactivates the board and particles within half a second; OK then returns to the
		// title screen.
		board.Hide();
		EngineHost.RunSeconds(0.5f);
		Assert.False(board.gameObject.activeSelf || particles.gameObject.activeSelf);
		board.HandleButtonClick(Button("OK", board.gameObject, B.OK_BUTTON));
		EngineHost.RunSeconds(1f);
		Assert.Equal(LoadingScreen.TITLE_SCREEN, EngineHost.ActiveScene);
	}

	[Fact]
	public void WinBoard_TutorialAndLastLevel()
	{
		EngineHost.Reset();
		WinBoardController.IsTutorialLevel = true;
		MenuManager.setLevelCount(5, 1);
		MenuManager.setSelectedLevel(4);
		var board = WinBoard(out _);
		board.Show();
		// IsTutorialLevel is static, so it is cleared right after Show to keep it out of later
		// tests.
		WinBoardController.IsTutorialLevel = false;
		// For a tutorial level, progress goes to MAX_TUTORIAL_LEVEL (4 to 5) and MAX_LEVEL stays
		// 0. With level 4 of a five-level count, the board ends at the title screen with no
		// interstitial preload.
		Assert.Equal(5, PD.getData(PD.MAX_TUTORIAL_LEVEL));
		Assert.Equal(0, PD.getData(PD.MAX_LEVEL));
		EngineHost.RunSeconds(5f);
		Assert.Equal(LoadingScreen.TITLE_SCREEN, EngineHost.ActiveScene);
		Assert.False(MenuManager.GetComponent<AdmobAdsManager>().interstitialAdsController.preloadAgain);
	}

	static StatScreenController StatScreen(string url, int rows)
	{
		var go = new GameObject("Stat Screen");
		go.SetActive(false);
		go.AddComponent<StatManager>();
		var stat = go.AddComponent<StatScreenController>();
		// The ##LEVELNR## and ##MODENR## placeholders are filled from the selected level and mode.
		// The fetch test shows level 3 and mode 1, with country and bundle id appended.
		stat.url = url + "/stats?level=##LEVELNR##&mode=##MODENR##";
		stat.contentPanel = Child("Content Panel", go);
		stat.contentContainer = Child("Content", go);
		stat.errorPanel = Child("Error", go);
		foreach (var field in new[] { "errorTextField", "yourScoreTextField", "yourRankTextField", "levelModeText" })
			typeof(StatScreenController).GetField(field).SetValue(stat, TextAt(field, go));
		stat.debuggerButtons = new[] { Child("Debug Post", go), Child("Debug Add", go) };
		// Debug buttons, error panel and content start hidden, so each state switch can be
		// observed.
		foreach (var hidden in new[] { stat.debuggerButtons[0], stat.debuggerButtons[1], stat.errorPanel, stat.contentContainer })
			hidden.SetActive(false);
		for (int i = 0; i < rows; i++)
		{
			var row = Child("Your Stat/Panel/Top/Row" + i, go).AddComponent<RankPanel>();
			foreach (var field in new[] { "nameText", "scoreText", "countryText" })
				typeof(RankPanel).GetField(field).SetValue(row, TextAt(field, row.gameObject));
		}
		go.SetActive(true);
		return stat;
	}

	[Fact]
	public void StatScreen_FetchFillsRanks()
	{
		EngineHost.Reset();
		ModeMenuController.selectedMode = 1;
		MenuManager.setSelectedLevel(3);
		// The reply gives rank as a string and score as a number, and both must display.
		using var server = new LocalHttpServer(_ => (200, "{\"my\":{\"rank\":\"5\",\"score\":1200},\"top\":[{\"user_name\":\"ann\",\"score\":\"3000\",\"country\":\"DE\"}]}"));
		var stat = StatScreen(server.BaseUrl, 1);
		EngineHost.Frame();
		// After one frame, Timer3D.SpawnInitialTime reads 120 and Hint.nrHintsAvailableInGame
		// reads 4.
		Assert.Equal(120f, Timer3D.SpawnInitialTime);
		Assert.Equal(4, Hint.nrHintsAvailableInGame);
		Assert.True(Wait(() => stat.contentContainer.activeSelf));
		Assert.Equal("/stats?level=3&mode=1&country=en&bundleid=com.DefaultCompany.Game", server.Requests[0]);
		Assert.Equal(new[] { "5", "1200" }, new[] { stat.yourRankTextField.text, stat.yourScoreTextField.text });
		var row = stat.GetComponentInChildren<RankPanel>();
		// The country code DE is shown as Germany.
		Assert.Equal(new[] { "ann", "3000", "Germany" }, new[] { row.nameText.text, row.scoreText.text, row.countryText.text });
	}

	[Fact]
	public void StatScreen_DebugButtons_RefreshFailure_Next()
	{
		EngineHost.Reset();
		SceneManager.LoadScene("Stat Screen");
		EngineHost.Frame();
		ModeMenuController.selectedMode = 0;
		MenuManager.setSelectedLevel(0);
		int answered = 0;
		// Only the first request succeeds; every later one gets 500, which the refresh below
		// relies on.
		using var server = new LocalHttpServer(_ => ++answered == 1 ? (200, "{\"my\":{\"rank\":1,\"score\":10},\"top\":[]}") : (500, "down"));
		var stat = StatScreen(server.BaseUrl, 10);
		Assert.True(Wait(() => stat.contentContainer.activeSelf));
		// Two title clicks leave the debug buttons hidden; the third shows both.
		stat.OnTitleClicked();
		stat.OnTitleClicked();
		Assert.False(stat.debuggerButtons[0].activeSelf);
		stat.OnTitleClicked();
		Assert.True(stat.debuggerButtons[0].activeSelf && stat.debuggerButtons[1].activeSelf);

		stat.HandleButtonClick(Button("Add", stat.gameObject, B.GENERIC_ADD_SCORE));
		// Adding a score fills the first rank row with 4600.
		Assert.Equal("4600", stat.GetComponentInChildren<RankPanel>().scoreText.text);
		// A refresh fetches again; this time the server fails and the error panel shows the URL.
		stat.HandleButtonClick(Button("Refresh", stat.gameObject, B.GENERIC_REFRESH));
		Assert.True(Wait(() => stat.errorPanel.activeSelf));
		Assert.Equal("check_internet (code: 500)\n\ncheck_internet_message Accessing @ " + stat.url, stat.errorTextField.text);
		Assert.False(stat.contentPanel.activeSelf || stat.contentContainer.activeSelf);

		// GotoMainMenu scales the screen to zero. Next records selected level 6 as the last stat
		// level, and within a second the stat object is destroyed, which == null detects.
		stat.GotoMainMenu();
		Assert.Equal(Vector3.zero, stat.transform.localScale);
		MenuManager.setSelectedLevel(6);
		stat.HandleButtonClick(Button("Next", stat.gameObject, B.NEXT_BUTTON));
		Assert.Equal(6, PD.getData(PD.LEVELS_STAT_LAST_LEVEL_INDEX));
		EngineHost.RunSeconds(1f);
		Assert.True(stat == null);
	}

	[Fact]
	public void TitleScreen_LevelCountAndStatButton()
	{
		EngineHost.Reset();
		// W1L1 is read at start: 31 gives 30 levels, and changing it to 51 afterwards leaves the
		// count unchanged.
		LoadingScreen_Test.W1L1 = 31;
		var title = new GameObject("Title").AddComponent<TitleScreenController>();
		title.infiniteModeStatButton = Child("Stat Button", title.gameObject);
		EngineHost.Frame();
		LoadingScreen_Test.W1L1 = 51;
		Assert.Equal(30, MenuManager.getLevelCount());
		// The stat button appears from 20 levels done; at 19 it stays hidden.
		PD.setData(PD.LEVELS_DONE, 19);
		title.EnableOrDisableStatButton();
		Assert.False(title.infiniteModeStatButton.activeSelf);
		PD.setData(PD.LEVELS_DONE, 20);
		title.EnableOrDisableStatButton();
		Assert.True(title.infiniteModeStatButton.activeSelf);
	}
}
