/*
 * Runs the game-services manager, review handler, win panel, ad listeners and category list items
 * through EngineHost, which supplies frames, simulated seconds, key input, scenes and a record of
 * played clips. Every test resets EngineHost before it builds objects. Most helpers build a
 * GameObject inactive, wire its fields and only then activate it, so start-up callbacks see a
 * complete setup. Recording fakes such as TestProxy and Listener turn calls into strings, and the
 * asserts compare those strings in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google.Play.Review;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using R = Google.Play.Review.ReviewErrorCode;

public class ServicesTests
{
	/// <summary>
	/// Records every call it receives in calls, in call order, and answers IsSignedIn from the
	/// public signedIn flag. A test can therefore check both what the manager forwarded and the
	/// arguments it used.
	/// </summary>
	public class TestProxy : GameServicesProxy
	{
		public bool signedIn;
		public List<string> calls = new List<string>();
		public override bool IsSignedIn() { return signedIn; }
		public override void SignIn() { calls.Add("SignIn"); }
		public override void SignOut() { calls.Add("SignOut"); }
		public override void ShowLeaderboard() { calls.Add("Leaderboard"); }
		public override void ShowAchievement() { calls.Add("Achievement"); }
		/// <summary>
		/// The float is concatenated with default formatting, so a score of 100 is recorded as
		/// "Score 100 " followed by the id, which is the form the leaderboard assertion expects.
		/// </summary>
		public override void SubmitScore(float score, string id) { calls.Add("Score " + score + " " + id); }
		public override void UnlockAchievement(string id) { calls.Add("Unlock " + id); }
	}

	class Listener : ReviewHandlerListener
	{
		public string result;
		public void OnReviewHandlerCompleted() { result = "completed"; }
		public void OnReviewHandlerFailed() { result = "failed"; }
	}

	static GameObject Child(string name, GameObject parent)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// The object stays inactive while the proxy, the manager and the three buttons are attached,
	/// so the manager has its sibling proxy and button fields when it activates. With withProxy
	/// false, no proxy is added and the out value is null; this is the case where IsAvailable
	/// answers false.
	/// </summary>
	static GameServicesManager Services(bool withProxy, bool signedIn, out TestProxy proxy)
	{
		var go = new GameObject("Services");
		go.SetActive(false);
		proxy = withProxy ? go.AddComponent<TestProxy>() : null;
		if (withProxy)
			proxy.signedIn = signedIn;
		var manager = go.AddComponent<GameServicesManager>();
		manager.loginGameServiceButton = Child("Login", go);
		manager.leaderboardButton = Child("Board", go);
		manager.achievementButton = Child("Goals", go);
		go.SetActive(true);
		EngineHost.Frame();
		return manager;
	}

	static bool[] Shown(GameServicesManager m)
	{
		return new[] { m.loginGameServiceButton.activeSelf, m.leaderboardButton.activeSelf, m.achievementButton.activeSelf };
	}

	/// <summary>
	/// attemptSubmitScoreNum is static and outlives a test, so it is zeroed before any attempt
	/// counting. The game id decides whether the eleventh attempt shows a hint or records privacy
	/// acceptance.
	/// </summary>
	static SessionController Session(string gameId)
	{
		SessionController.attemptSubmitScoreNum = 0;
		AppManager.GameID = gameId;
		new GameObject("Popups").AddComponent<PopupManager>();
		return new GameObject("Session").AddComponent<SessionController>();
	}

	/// <summary>
	/// Sets the codes the review manager reports for the request step and the launch step; NoError
	/// on both lets a flow complete.
	/// </summary>
	static void ReviewAnswers(R request, R launch)
	{
		ReviewManager.RequestFlowError = request;
		ReviewManager.LaunchFlowError = launch;
	}

	/// <summary>
	/// Assigns the eight Text fields by name through reflection. A name with no matching public
	/// field makes GetField return null, and setup fails. The two new-best texts get disabled
	/// LerpColor components, so a test can see Show enable them.
	/// </summary>
	static GameWinPanel WinPanel()
	{
		var go = new GameObject("Win");
		go.SetActive(false);
		go.AddComponent<AudioSource>();
		var panel = go.AddComponent<GameWinPanel>();
		Child("Panel", go).AddComponent<RectTransform>();
		foreach (var field in new[] { "scoreText", "scoreLabel", "bestScoreText", "timeText", "timeLabel", "bestTimeText", "newBestScoreText", "newBestTimeText" })
			typeof(GameWinPanel).GetField(field).SetValue(panel, Child(field, go).AddComponent<Text>());
		foreach (var text in new[] { panel.newBestScoreText, panel.newBestTimeText })
			text.gameObject.AddComponent<LerpColor>().enabled = false;
		panel.buttonsContainer = Child("Buttons", go);
		panel.buttonsContainer.SetActive(false);
		panel.buttonsContainer.AddComponent<VerticalPanelMotion>();
		// Both sound arrays share the same three mono clips of 441 samples at 44100 Hz, each 10 ms
		// long, so played-clip checks compare against countingSounds alone.
		panel.countingSounds = panel.countingSoundsAlt = new[] { "a", "b", "c" }.Select(n => AudioClip.Create(n, 441, 1, 44100, false)).ToArray();
		panel.mainMenuScene = "MainMenu";
		go.SetActive(true);
		return panel;
	}

	[Fact]
	public void GameServices_ButtonsProxyAndInstance()
	{
		EngineHost.Reset();
		var signedOut = Services(true, false, out _);
		// Start-up has hidden every button. Signed out, UpdateButtons then shows only login;
		// signed in, it shows leaderboard and achievement instead.
		Assert.Equal(new[] { false, false, false }, Shown(signedOut));
		signedOut.UpdateButtons();
		Assert.Equal(new[] { true, false, false }, Shown(signedOut));

		var signedIn = Services(true, true, out TestProxy proxy);
		Assert.Equal(new[] { false, false, false }, Shown(signedIn));
		signedIn.UpdateButtons();
		Assert.Equal(new[] { false, true, true }, Shown(signedIn));

		signedIn.OnLoginButtonClicked();
		signedIn.OnLogoutButtonClicked();
		signedIn.OnLeaderboardButtonClicked();
		signedIn.OnAchievementButtonClicked();
		signedIn.UnlockAchievement("first_win");
		Assert.Equal(new[] { "SignIn", "SignOut", "Leaderboard", "Achievement", "Unlock first_win" }, proxy.calls);
		((Delegate)typeof(GameServicesProxy).GetField("OnSignedOutEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(proxy)).DynamicInvoke();
		Assert.False(signedIn.IsSignedIn());

		var empty = Services(false, false, out _);
		Assert.False(empty.IsAvailable());
		Assert.True(signedIn.IsAvailable());
		// After Reset no manager exists, so GetInstance must create one, and a second call must
		// return that same object.
		EngineHost.Reset();
		var made = GameServicesManager.GetInstance();
		Assert.Same(made, GameServicesManager.GetInstance());
	}

	[Fact]
	public void SubmitScore_LoginOnce_HintOrPrivacyEveryEleventh()
	{
		EngineHost.Reset();
		var session = Session("APP12_V2");
		var manager = Services(true, false, out TestProxy proxy);
		// Ten attempts against a signed-out proxy trigger exactly one SignIn, and each score goes
		// to the high-score leaderboard id.
		for (int i = 1; i <= 10; i++)
			manager.SubmitScore(i * 10);
		Assert.Equal(1, proxy.calls.Count(c => c == "SignIn"));
		Assert.Equal("Score 100 " + GPGSIds.leaderboard_high_score, proxy.calls.Last());
		Assert.Null(session.transform.Find("InstructionHint"));

		// The eleventh attempt raises the static counter to 11. For this game id, it also adds an
		// InstructionHint child carrying the leaderboard tip.
		manager.SubmitScore(110);
		Assert.Equal(11, SessionController.attemptSubmitScoreNum);
		var hint = session.transform.Find("InstructionHint");
		Assert.Equal("Tap the leaderboard button to see how your best score ranks.", hint.GetComponent<Text>().text);
		// The back button reaches the hint's handler, which closes it.
		BackPressedManager.OnBackPressed();
		EngineHost.Frame();
		// Uses == because Unity overrides it to treat a destroyed object as null; Assert.Null
		// would still see the live reference.
		Assert.True(hint == null);
		Assert.False(PlayerPrefs.HasKey("PRIVACY_ACCEPTED"));

		// A game off the list confirms privacy instead, on the 22nd attempt.
		AppManager.GameID = "OTHER_GAME";
		// Attempts 12 to 22 end on the 22nd, the next multiple of eleven. That attempt stores
		// PRIVACY_ACCEPTED as 1 and adds no hint.
		for (int i = 12; i <= 22; i++)
			manager.SubmitScore(i);
		Assert.Equal(1, PlayerPrefs.GetInt("PRIVACY_ACCEPTED", 0));
		Assert.Null(session.transform.Find("InstructionHint"));
	}

	[Fact]
	public void ReviewHandler_FirstStays_SecondGoes()
	{
		EngineHost.Reset();
		var first = new GameObject("First").AddComponent<ReviewHandler>();
		var second = new GameObject("Second").AddComponent<ReviewHandler>();
		// Two frames let the second handler find the first and destroy itself. The first is still
		// alive after a scene load, so it survives scene changes.
		EngineHost.RunFrames(2);
		Assert.True(second == null);
		SceneManager.LoadScene("Next");
		EngineHost.Frame();
		Assert.True(first != null);
	}

	[Fact]
	public void ReviewHandler_FlowTellsTheListener()
	{
		var results = new List<string>();
		// Each pair gives the request and launch results: both clean reports completed, and a
		// failure in either step reports failed.
		foreach (var answer in new[] { new[] { R.NoError, R.NoError }, new[] { R.ErrorRequestingFlow, R.NoError }, new[] { R.NoError, R.ErrorLaunchingFlow } })
		{
			// Reset runs once per case, so no handler from the previous case remains to treat the
			// new one as a duplicate.
			EngineHost.Reset();
			ReviewAnswers(answer[0], answer[1]);
			var listener = new Listener();
			new GameObject("Review").AddComponent<ReviewHandler>().InvokeReviewRequest(listener);
			EngineHost.RunFrames(3);
			results.Add(listener.result);
		}
		Assert.Equal(new[] { "completed", "failed", "failed" }, results);
	}

	[Fact]
	public void ReviewRules_SevenDayCooldown_AboutOneFlowInTen()
	{
		EngineHost.Reset();
		var storage = new GameObject("Storage").AddComponent<StorageController>();
		Assert.True(ReviewHandler.CanRequestReview());
		long now = DateTimeOffset.Now.ToUnixTimeSeconds();
		// The key, spelled as in the code, holds Unix seconds as a string. Six days ago (now minus
		// 518400) blocks a request and eight days ago allows one, so the seven-day cutoff lies
		// between them.
		storage.PlayerData.SetString("LAST_REVIEW_REQUST", (now - 6 * 86400L).ToString());
		Assert.False(ReviewHandler.CanRequestReview());
		storage.PlayerData.SetString("LAST_REVIEW_REQUST", (now - 8 * 86400L).ToString());
		Assert.True(ReviewHandler.CanRequestReview());

		var handler = new GameObject("Review").AddComponent<ReviewHandler>();
		// About one draw in ten should pass, so 200 of 2000 is expected. The range of 140 to 260
		// allows 7 to 13 percent, so normal random spread rarely fails the test.
		int passed = Enumerable.Range(0, 2000).Count(_ => handler.CheckRequestFlow());
		Assert.InRange(passed, 140, 260);
	}

	[Fact]
	public void GameWinPanel_ShowCountsThenButtonsAndAd()
	{
		EngineHost.Reset();
		LeanLocalization.CurrentTranslations["GameWinPanel_ScoreLabel_New"] = "Moves";
		var ads = new GameObject("Ads").AddComponent<AdManager>();
		var panel = WinPanel();
		EngineHost.Frame();
		// Score 20 against a best of 25 and time 45 against a best of 50 are both new bests. The
		// best texts take the new values, the label comes from the New translation, and time
		// prints as mm:ss, so 45 becomes 00:45.
		panel.Show(3, 20, 25, 45f, 50f);
		Assert.Equal(new[] { "20", "20", "Moves", "00:45", "00:45" }, new[] { panel.scoreText.text, panel.bestScoreText.text, panel.scoreLabel.text, panel.timeText.text, panel.bestTimeText.text });
		Assert.True(panel.newBestScoreText.GetComponent<LerpColor>().enabled);
		EngineHost.RunSeconds(1f);
		Assert.False(panel.buttonsContainer.activeSelf);
		// By five seconds both counts have ended and the new-best time highlight is on with its
		// label hidden. The buttons have also slid to the origin, one interstitial went through
		// AdManager, and the three counting clips played twice in order.
		EngineHost.RunSeconds(4f);
		Assert.Equal("20", panel.scoreText.text);
		Assert.Equal("00:45", panel.timeText.text);
		Assert.True(panel.newBestTimeText.GetComponent<LerpColor>().enabled && !panel.timeLabel.gameObject.activeSelf);
		Assert.True(panel.buttonsContainer.activeSelf);
		Assert.True(Vector3.Distance(Vector3.zero, panel.buttonsContainer.transform.localPosition) < 0.01f);
		Assert.Equal(new[] { "ShowInterstitial" }, ads.calls);
		Assert.Equal(panel.countingSounds.Concat(panel.countingSounds), EngineHost.PlayedClips);
	}

	[Fact]
	public void GameWinPanel_OlderBest_AdMobFallback()
	{
		EngineHost.Reset();
		var admob = new GameObject("AdMob").AddComponent<AdMobHandlerManager>();
		LeanLocalization.CurrentTranslations["GameWinPanel_ScoreLabel_New"] = "New best";
		LeanLocalization.CurrentTranslations["GameWinPanel_ScoreLabel_Best_New"] = "Best";
		var panel = WinPanel();
		// Score 30 and time 80 are worse than bests of 25 and 70, so the texts start from the best
		// values, the label uses Best_New, and no highlight starts. Time then counts on to 01:20
		// (80 s), and with no AdManager the interstitial goes through AdMobHandlerManager.
		panel.Show(3, 30, 25, 80f, 70f);
		Assert.Equal(new[] { "25", "25", "Best", "01:10" }, new[] { panel.scoreText.text, panel.bestScoreText.text, panel.scoreLabel.text, panel.timeText.text });
		Assert.False(panel.newBestScoreText.GetComponent<LerpColor>().enabled);
		EngineHost.RunSeconds(6f);
		Assert.Equal("01:20", panel.timeText.text);
		Assert.Equal(new[] { "ShowInterstitialAd" }, admob.admobHandler.calls);
	}

	[Fact]
	public void GameWinPanel_ReviewThenButtons()
	{
		EngineHost.Reset();
		new GameObject("Storage").AddComponent<StorageController>();
		new GameObject("Localization").AddComponent<LocalizationManager>();
		new GameObject("Review").AddComponent<GooglePlayReviewWrapper>();
		var panel = WinPanel();
		panel.SetNumOfWins(2);
		panel.levelNumber = 9;
		// Three frames let storage, localization and the review wrapper start. Launched flows are
		// then counted relative to the value read here.
		EngineHost.RunFrames(3);
		int launched = ReviewManager.LaunchedFlows;

		// The buttons stay hidden while the review flow runs and appear once it ends, with exactly
		// one more flow launched.
		panel.ShowButtonsOrRequestReview();
		Assert.False(panel.buttonsContainer.activeSelf);
		EngineHost.RunFrames(3);
		Assert.True(panel.buttonsContainer.activeSelf);
		Assert.Equal(launched + 1, ReviewManager.LaunchedFlows);

		// A later request inside the cooldown fails at once, and the buttons still appear.
		panel.buttonsContainer.SetActive(false);
		panel.SetNumOfWins(3);
		panel.ShowButtonsOrRequestReview();
		Assert.True(panel.buttonsContainer.activeSelf);
		Assert.Equal(launched + 1, ReviewManager.LaunchedFlows);
	}

	[Fact]
	public void ShouldPromptForReview_Rule()
	{
		EngineHost.Reset();
		var panel = WinPanel();
		panel.levelNumber = 9;
		// Without the review wrapper and localization manager no prompt is due, even at level 9.
		Assert.False(panel.ShouldPromptForReview());
		new GameObject("Review").AddComponent<GooglePlayReviewWrapper>();
		new GameObject("Localization").AddComponent<LocalizationManager>().numOfLevelsForReview = 5;
		panel.SetNumOfWins(2);
		var answers = new List<bool>();
		// With numOfLevelsForReview at 5 and two wins, only level 9 prompts, and asking again at 9
		// gives the same answer.
		foreach (int level in new[] { 8, 9, 10, 9 })
		{
			panel.levelNumber = level;
			answers.Add(panel.ShouldPromptForReview());
		}
		Assert.Equal(new[] { false, true, false, true }, answers);
		// With showingReviewPopupLevel stored as 2 and level 2, a prompt is due even at five wins.
		// Afterwards numOfWins reads 2 rather than the 5 just set.
		PlayerPrefs.SetInt("showingReviewPopupLevel", 2);
		panel.levelNumber = 2;
		panel.SetNumOfWins(5);
		Assert.True(panel.ShouldPromptForReview());
		Assert.Equal(2, panel.numOfWins);
	}

	[Fact]
	public void GameWinPanel_SafeAreaAndEscape()
	{
		EngineHost.Reset();
		// The asserted anchors match a 1080-high screen: 54/1080 = 0.05 at the bottom and
		// (54+972)/1080 = 0.95 at the top, across the full width.
		EngineHost.SafeArea = new Rect(0f, 54f, 1920f, 972f);
		var panel = WinPanel();
		EngineHost.Frame();
		var rect = panel.transform.Find("Panel").GetComponent<RectTransform>();
		Assert.Equal(new Vector2(0f, 0.05f), rect.anchorMin);
		Assert.Equal(new Vector2(1f, 0.95f), rect.anchorMax);
		// A first Escape press does not leave the scene. Only after changeTime is set to 1, and
		// the key is released and pressed again, does the panel load mainMenuScene.
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.RunFrames(2);
		Assert.NotEqual("MainMenu", EngineHost.ActiveScene);
		EngineHost.ReleaseKey(KeyCode.Escape);
		panel.changeTime = 1f;
		EngineHost.PressKey(KeyCode.Escape);
		EngineHost.RunFrames(2);
		Assert.Equal("MainMenu", EngineHost.ActiveScene);
	}

	[Fact]
	public void AdMobListener_Closes()
	{
		EngineHost.Reset();
		var admob = new GameObject("AdMob").AddComponent<AdMobManager>();
		var listener = new GameObject("Listener").AddComponent<AdMobListener>();
		// Each close handler runs on a re-enabled listener and must disable it. The manager
		// records one call per handler: banner, then interstitial load, then reward interstitial
		// load.
		foreach (Action close in new Action[] { listener.OnInterstitialAdClosed, listener.OnAppOpenAdClosed, listener.OnRewardInterstitialAdClosed })
		{
			listener.enabled = true;
			close();
			Assert.False(listener.enabled);
		}
		Assert.Equal(new[] { "ShowBannerAd", "LoadInterstitialAd", "LoadRewardInterstitialAd" }, admob.calls);
	}

	[Fact]
	public void InterstitialAdListener_SignalAndReload()
	{
		EngineHost.Reset();
		var admob = new GameObject("AdMob").AddComponent<AdMobManager>();
		var listener = new GameObject("Listener").AddComponent<InterstitialAdListener>();
		// Without shouldLoadInterstitialWhenClosed, a close only sets the signal and disables the
		// listener. With the flag set, two further closes still produce a single
		// LoadInterstitialAd.
		listener.OnInterstitialClosed();
		Assert.True(listener.isSignalReceived);
		Assert.False(listener.enabled);
		Assert.Empty(admob.calls);
		listener.shouldLoadInterstitialWhenClosed = true;
		listener.OnInterstitialClosed();
		listener.OnInterstitialClosed();
		Assert.Equal(new[] { "LoadInterstitialAd" }, admob.calls);
	}

	[Fact]
	public void CategoryListItem_LockCountsAndClick()
	{
		EngineHost.Reset();
		var store = new GameObject("Store").AddComponent<iAPManager>();
		store.purchasedCategories.Add("Animals");
		var birds = new GameObject("Item").AddComponent<CategoryListItem>();
		// Every private field whose type derives from Graphic gets a child named after the field,
		// holding a component of that type. This is how infoText and iAPImage are found by name
		// later.
		foreach (var field in typeof(CategoryListItem).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => typeof(Graphic).IsAssignableFrom(f.FieldType)))
			field.SetValue(birds, Child(field.Name, birds.gameObject).AddComponent(field.FieldType));
		string clicked = null;
		birds.Initialize("Birds", "Levels: 0%", null, (category, completed) => clicked = category);
		Assert.False(birds.IsPurchased());
		// 2000 levels with 1500 done prints completed over total in thousands: 1.5K/2K.
		birds.UpdateDescriptionText(2000, 1500);
		Assert.Equal("1.5K/2K", birds.transform.Find("infoText").GetComponent<Text>().text);
		birds.OnClick();
		Assert.Equal("Birds", clicked);
		birds.SetPurchased(true);
		Assert.True(birds.IsPurchased());
		// Animals is in the store's purchasedCategories, so initializing with it hides the
		// purchase image.
		birds.Initialize("Animals", "Levels: 0%", null, null);
		Assert.False(birds.transform.Find("iAPImage").gameObject.activeSelf);
	}
}
