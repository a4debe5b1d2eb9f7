/*
 * Exercises LevelGuiManager, the level HUD, through winning, losing, reloading, ads and rewards,
 * pausing, sound, navigation, loading-screen fades and prompts. Hud builds a fresh HUD for each
 * test. It sets the static ApplicationModel and bonus flags, loads Level3, creates the scene
 * managers the HUD looks up, then wires the UI tree while it is inactive and activates it.
 * Progress is checked through varStorage and PlayerPrefs values, and through EngineHost's played
 * clips and active scene. Every test starts with EngineHost.Reset.
 */
using System;
using System.Collections.Generic;
using CysaNo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class LevelHudTests
{
	/// <summary>
	/// Stars start Gray; the win test expects earned stars to turn white and unearned ones to stay
	/// this colour.
	/// </summary>
	static readonly Color Gray = new Color(0.5f, 0.5f, 0.5f, 1f);
	/// <summary>
	/// The two clips are kept so tests can check which one EngineHost recorded as played.
	/// </summary>
	AudioClip won, lost;
	SoundManager sound;

	/// <summary>
	/// xUnit builds a new instance for each test, so this constructor resets the static lost-level
	/// number before every test.
	/// </summary>
	public LevelHudTests() => LevelGuiManager.lostLevelNumber = -1;

	static GameObject Go(string name, Transform parent = null, params Type[] components)
	{
		// Component types passed to the GameObject constructor are added at creation, which is how
		// the signal object gets its AudioSource before LevelSelectorSignal is added.
		GameObject go = new GameObject(name, components);
		go.transform.parent = parent;
		return go;
	}

	static T Add<T>(string name, Transform parent) where T : Component => Go(name, parent).AddComponent<T>();

	// The HUD of a level started from the levels "Level3", "Level4" picked to play.
	LevelGuiManager Hud(int level, int infiniteScore = 0)
	{
		// The level number is one less than the level it names in storage. The tests expect Hud(2)
		// to write keys such as levelComplete3 and Hud(0) to use starsCompleted1.
		ApplicationModel.selectedLevelNumber = level;
		ApplicationModel.selectedLevelsToPlayNow = new List<string> { "Level3", "Level4" };
		ApplicationModel.selectedLevelToPlayNowIndex = 0;
		ApplicationModel.adsEnabled = ApplicationModel.shouldShowAds = ApplicationModel.hasCheckedTutorial = false;
		SlowMotionBonus.activateSlowMotionBonus = SpeedUpBonus.activateSpeedUpBonus = ClearObstaclesBlockadeBonus.activateClearObstaclesBonus = false;
		// The scene is loaded and a frame run first, so every object below is created after the
		// switch to Level3.
		SceneManager.LoadScene("Level3");
		EngineHost.Frame();

		Go("Camera").AddComponent<Camera>().tag = "MainCamera";
		Go("Level").AddComponent<LevelManager>();
		Go("Infinite").AddComponent<InfiniteMode>().TotalScore = infiniteScore;
		Go("Score").AddComponent<ScoreManager>();
		Go("Confetti").AddComponent<ParticleSystem>();
		GameObject s = Go("Sound");
		sound = s.AddComponent<SoundManager>();
		sound.bgrSource = s.AddComponent<AudioSource>();
		sound.sfxSource = s.AddComponent<AudioSource>();
		// Both clips are one-second mono clips at 44100 Hz, named so the win and lose screens can
		// be told apart in PlayedClips.
		sound.clips = new[] { won = AudioClip.Create("GameWon", 44100, 1, 44100, false), lost = AudioClip.Create("GameLost", 44100, 1, 44100, false) };
		sound.levelSelectorSignal = Go("LevelSelectorSignal", s.transform, typeof(AudioSource)).AddComponent<LevelSelectorSignal>();

		GameObject root = Go("Hud");
		// The root stays inactive while its fields are filled, so the HUD's startup runs only at
		// the activation below, with every reference in place.
		root.SetActive(false);
		LevelGuiManager gui = root.AddComponent<LevelGuiManager>();
		root.AddComponent<NotificationPush>();
		Transform t = root.transform;
		Func<string, Text> text = n => Add<Text>(n, t);
		Func<string, GameObject> go = n => Go(n, t);
		gui.levelMenu = "LevelMenu";
		gui.levelStatus = text("Status");
		gui.points = text("Points");
		gui.levelNumberTextField = text("LevelNumber");
		gui.scoreTextField = text("Score");
		gui.timeTextField = text("Time");
		gui.infiniteModeScoreTextField = text("InfiniteScore");
		gui.unlimitedRewardTextField = text("Reward");
		gui.soundImage = Add<Image>("SoundButton", t);
		gui.soundSprite = new[] { Sprite.Create(null, new Rect(), Vector2.zero), Sprite.Create(null, new Rect(), Vector2.zero) };
		gui.soundImage.sprite = gui.soundSprite[0];
		gui.starImgs = new[] { Add<Image>("Star1", t), Add<Image>("Star2", t), Add<Image>("Star3", t) };
		foreach (Image star in gui.starImgs)
			star.color = Gray;
		gui.pausePanel = go("Pause");
		gui.optionsScreen = go("Options");
		gui.infiniteModeBar = go("InfiniteBar");
		gui.levelModeBar = go("LevelBar");
		// The end screens and prompts are assigned inline and collected here, then switched off,
		// so tests can see each one being shown.
		GameObject[] hidden = { gui.gameOverLoseScreen = go("Lose"), gui.gameOverWinScreen = go("Win"), gui.gameOverWinScreenInfiniteMode = go("WinInfinite"),
			gui.winParticleSystem = go("WinParticles"), gui.watchVideoResultPanel = go("WatchVideoResult"), gui.watchVideoPromptPanel = go("WatchVideoPrompt"),
			gui.alreadyUnlockedNextLevelPrompt = go("SkipPrompt") };
		Add<Text>("Text", gui.gameOverWinScreenInfiniteMode.transform);
		// The 0.5 s exit time is what the skip-prompt and result tests rely on: the prompt is
		// shrinking at 0.3 s and gone by 0.6 s.
		gui.watchVideoPromptPanel.AddComponent<UIAnimation>().OUT_Time = 0.5f;
		gui.alreadyUnlockedNextLevelPrompt.AddComponent<UIAnimation>().OUT_Time = 0.5f;
		foreach (GameObject h in hidden)
			h.SetActive(false);
		gui.optionsButton = Go("OptionsButton", t, typeof(Image), typeof(Button), typeof(Animator));
		gui.buttonsToHide = new[] { Go("PauseButton", t, typeof(Image), typeof(Button), typeof(Animator)) };
		gui.altSFXToggle = Add<Toggle>("AltSFX", t);
		gui.bgrAnimToggle = Add<Toggle>("BgrAnim", t);
		gui.rewardEarnedSound = AudioClip.Create("Reward", 44100, 1, 44100, false);
		gui.loadingScreen = Go("Loading", t);
		Animator animator = gui.loadingScreen.AddComponent<Animator>();
		// Both loading clips last 0.5 s; the wait-for-ad test expects its event at exactly that
		// time on the first clip.
		EngineHost.AddAnimationClip(animator, "LoadingScreenFadeInForAdWatchState", 0.5f);
		EngineHost.AddAnimationClip(animator, "LoadingScreenFadeOutState", 0.5f);
		root.SetActive(true);
		EngineHost.Frame();
		return gui;
	}

	// Level 2 (numOfLosesReload 2) is lost, its reload pressed and the interstitial closed.
	LevelGuiManager LoseAndReload()
	{
		// Loss counters are static, so calling this twice in one test counts as a second loss of
		// the same level, which numOfLosesReload 2 turns into a video prompt.
		var gui = Hud(2);
		gui.numOfLosesReload = 2;
		ApplicationModel.shouldShowAds = ApplicationModel.adsEnabled = true;
		gui.ShowGameLostScreen();
		EngineHost.Frame();
		gui.ReloadLevel(null);
		// Right after the reload press, the loading screen is expected to stay hidden until the
		// interstitial closes.
		Assert.False(gui.loadingScreen.activeSelf);
		gui.OnInterstitialClosedSignalFromListener();
		return gui;
	}

	/// <summary>
	/// Checks only layer 0's current state, so the name must match the state the animator is in at
	/// that frame.
	/// </summary>
	static bool Plays(GameObject go, string state) => go.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName(state);

	[Fact]
	public void Start_RegistersHidesScreensShowsLevelBarSetsToggles()
	{
		EngineHost.Reset();
		// The prefs are written before Hud so startup reads them: AltSFX 1 turns its toggle on,
		// and EnableBgrAnim 0 leaves its toggle off.
		PlayerPrefs.SetInt("AltSFX", 1);
		PlayerPrefs.SetInt("EnableBgrAnim", 0);
		var gui = Hud(2);
		Assert.Contains(gui, CustomAspectRatioSwitcher.registeredListeners);
		Assert.False(gui.pausePanel.activeSelf || gui.optionsScreen.activeSelf || gui.loadingScreen.activeSelf);
		Assert.True(gui.levelModeBar.activeSelf && !gui.infiniteModeBar.activeSelf);
		Assert.True(gui.altSFXToggle.isOn && !gui.bgrAnimToggle.isOn);
	}

	[Fact]
	public void Update_ShowsRunningThenFinalTime()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		gui.startingTimeInSeconds = 59f;
		// Starting at 59 s, about 2 s of running gives 61 s, shown as 01:01.
		EngineHost.RunSeconds(2.1f);
		Assert.Equal("Time: 01:01", gui.timeTextField.text);
		// Once finalizeLevel is set, the counter stops; with levelComplete set, the 125 s final
		// time shows as 02:05.
		LevelManager.instance.finalizeLevel = true;
		float stopped = gui.startingTimeInSeconds;
		EngineHost.RunSeconds(1f);
		Assert.Equal(stopped, gui.startingTimeInSeconds);
		LevelManager.instance.levelComplete = true;
		gui.finalTimeInSeconds = 125f;
		EngineHost.Frame();
		Assert.Equal("Time: 02:05", gui.timeTextField.text);
	}

	[Fact]
	public void SoundButton_FlipsSpriteAndMutes()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		// Starting muted, the first press shows sprite 1 and unmutes both sources; the second
		// press restores sprite 0 and mutes them again.
		sound.bgrSource.mute = sound.levelSelectorSignal.sound.mute = true;
		gui.SoundBtn();
		Assert.Same(gui.soundSprite[1], gui.soundImage.sprite);
		Assert.False(sound.bgrSource.mute || sound.levelSelectorSignal.sound.mute);
		gui.SoundBtn();
		Assert.Same(gui.soundSprite[0], gui.soundImage.sprite);
		Assert.True(sound.bgrSource.mute && sound.levelSelectorSignal.sound.mute);
	}

	[Fact]
	public void PauseStopsTimeAndResumeStartsItAgain()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		gui.PauseBtn();
		Assert.True(gui.gamePause && gui.pausePanel.activeSelf);
		// While paused, Time.time must not move over five frames. Resume shows "GET READY..." and
		// lets time advance again.
		float at = Time.time;
		EngineHost.RunFrames(5);
		Assert.Equal(at, Time.time);
		gui.ResumeBtn();
		Assert.Equal("GET READY...", gui.levelStatus.text);
		Assert.False(gui.pausePanel.activeSelf);
		EngineHost.RunFrames(5);
		Assert.True(Time.time > at);
	}

	[Fact]
	public void WinScreen_UnlocksStoresNotifiesCelebrates()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		// With maxScore 120 and a 65 s final time, the HUD is expected to show 55/60, light two
		// stars, add 55 coins and record two stars for level key 3.
		Object.FindObjectOfType<ScoreManager>().maxScore = 120;
		gui.finalTimeInSeconds = 65f;
		gui.ShowGameWinScreen();
		Assert.True(gui.gameOverWinScreen.activeSelf);
		Assert.Equal("Level completed!", gui.levelStatus.text);
		Assert.Equal(3, varStorage.getInt("levelUnlocked"));
		Assert.Equal(1, varStorage.getInt("levelComplete3"));
		Assert.Equal(2, varStorage.getInt("starsCompleted3"));
		Assert.Equal("55/60", gui.scoreTextField.text);
		Assert.Equal(Color.white, gui.starImgs[1].color);
		Assert.Equal(Gray, gui.starImgs[2].color);
		Assert.Equal(55, varStorage.getInt("coins"));
		// The win also schedules a notification more than 23 hours ahead, plays the win clip and
		// confetti, and fades the hidden buttons to alpha 0.35.
		Assert.True(gui.GetComponent<NotificationPush>().scheduledTime > DateTime.Now.AddHours(23));
		Assert.Contains(won, EngineHost.PlayedClips);
		Assert.True(Object.FindObjectOfType<ParticleSystem>().isPlaying);
		Assert.False(gui.optionsButton.GetComponent<Animator>().enabled);
		Assert.True(gui.levelComplete);
		Assert.Equal(0.35f, gui.buttonsToHide[0].GetComponent<Image>().color.a, 3);
		// The win particles appear only after a delay: still off at once, on by 0.3 s.
		Assert.False(gui.winParticleSystem.activeSelf);
		EngineHost.RunSeconds(0.3f);
		Assert.True(gui.winParticleSystem.activeSelf);
	}

	[Fact]
	public void InfiniteMode_BarAndWinScreenPayScore()
	{
		EngineHost.Reset();
		// In infinite mode the bar shows the running score of 40. The win pays that score onto the
		// 5 stored coins, giving 45, and unlocks nothing.
		var gui = Hud(AlmostEngine.AlmostEngineUtils.INFINITY_LEVEL_NUMBER, 40);
		Assert.True(gui.infiniteModeBar.activeSelf && !gui.levelModeBar.activeSelf);
		Assert.Equal("40", gui.infiniteModeScoreTextField.text);
		varStorage.setInt("coins", 5);
		gui.ShowGameWinScreen();
		Assert.True(gui.gameOverWinScreenInfiniteMode.activeSelf && !gui.gameOverWinScreen.activeSelf);
		Assert.Equal("40", gui.gameOverWinScreenInfiniteMode.transform.Find("Text").GetComponent<Text>().text);
		Assert.Equal(45, varStorage.getInt("coins"));
		Assert.Equal(0, varStorage.getInt("levelUnlocked"));
	}

	[Fact]
	public void LostScreen_ShowsPlaysAndCountsLoses()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		gui.ShowGameLostScreen();
		Assert.True(gui.gameOverLoseScreen.activeSelf);
		// The status and points labels together are expected to read the failure line; the loss
		// count reaches 1 only after a frame.
		Assert.Equal("Level failed! TOO SLOW!", gui.levelStatus.text + " " + gui.points.text);
		Assert.Contains(lost, EngineHost.PlayedClips);
		EngineHost.Frame();
		Assert.True(gui.levelFailed);
		Assert.Equal(1, LevelGuiManager.lostLevelNumberOfLoses);
	}

	[Fact]
	public void NextLevel_LoadsTheNextPickedLevel()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		// A held speed-up is activated and its counter consumed when moving on. The next picked
		// scene, Level4, loads, the index and level number advance, and the time scale returns to
		// 1.
		SpeedUpBonus.speedUpBonusCounter = 1;
		gui.NextLevelButton();
		EngineHost.Frame();
		Assert.True(SpeedUpBonus.activateSpeedUpBonus);
		Assert.Equal(0, SpeedUpBonus.speedUpBonusCounter);
		Assert.Equal("Level4", EngineHost.ActiveScene);
		Assert.Equal(1, ApplicationModel.selectedLevelToPlayNowIndex);
		Assert.Equal(3, ApplicationModel.selectedLevelNumber);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void NextLevel_LastPickedAndLocked_GoesToLevelMenu_OnceWonPlaysOn_AndAReplayKeepsProgress()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		// With only Level3 picked and the next level not yet unlocked, Next goes to the level
		// menu. After a win on a fresh HUD it plays Level3 as level 3.
		ApplicationModel.selectedLevelsToPlayNow = new List<string> { "Level3" };
		gui.NextLevelButton();
		EngineHost.Frame();
		Assert.Equal("LevelMenu", EngineHost.ActiveScene);
		gui = Hud(2);
		ApplicationModel.selectedLevelsToPlayNow = new List<string> { "Level3" };
		gui.ShowGameWinScreen();
		gui.NextLevelButton();
		EngineHost.Frame();
		Assert.Equal(("Level3", 3), (EngineHost.ActiveScene, ApplicationModel.selectedLevelNumber));
		// Storage persists across the Hud calls in this test. Replaying level 0 with three stars
		// already stored is expected to keep levelUnlocked at 3 and the three stars, not lower
		// them.
		gui = Hud(0);
		varStorage.setInt("starsCompleted1", 3);
		gui.finalTimeInSeconds = 35f;
		gui.ShowGameWinScreen();
		Assert.Equal((3, 3), (varStorage.getInt("levelUnlocked"), varStorage.getInt("starsCompleted1")));
	}

	[Fact]
	public void ReloadLevel_WithoutAds_CarriesHeldBonusesAndRestarts()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		// Held counters of 2, 0 and 1 turn into active, inactive and active bonuses on reload. The
		// loss count resets, Level3 reloads and the old HUD is destroyed.
		SlowMotionBonus.slowMotionBonusCounter = 2;
		SpeedUpBonus.speedUpBonusCounter = 0;
		ClearObstaclesBlockadeBonus.clearObstaclesBonusCounter = 1;
		LevelGuiManager.currentLevelNumberOfLoses = 1;
		gui.ReloadLevel(null);
		EngineHost.Frame();
		Assert.Equal(0, LevelGuiManager.currentLevelNumberOfLoses);
		Assert.True(SlowMotionBonus.activateSlowMotionBonus);
		Assert.False(SpeedUpBonus.activateSpeedUpBonus);
		Assert.True(ClearObstaclesBlockadeBonus.activateClearObstaclesBonus);
		Assert.Equal("Level3", EngineHost.ActiveScene);
		Assert.True(gui == null);
	}

	[Fact]
	public void SecondLoseReload_OffersVideoThatGrantsUnlimitedLives()
	{
		EngineHost.Reset();
		var gui = LoseAndReload();
		// On the first loss, reload starts the ad fade-in without a prompt; completing the video
		// with ads now off finishes the reload and destroys the HUD.
		Assert.False(gui.watchVideoPromptPanel.activeSelf);
		Assert.True(gui.isReloading && Plays(gui.loadingScreen, "LoadingScreenFadeInForAdWatchState"));
		ApplicationModel.shouldShowAds = false;
		gui.OnRewardVideoCompleted();
		EngineHost.Frame();
		Assert.True(gui == null);
		gui = LoseAndReload();
		// The second loss shows the prompt and does not reload. The reward stores the
		// unlimited-lives value, shows the result panel and clears both prompt flags, and the
		// prompt exits within 0.6 s.
		Assert.True(gui.watchVideoPromptPanel.activeSelf && gui.showingWatchVideoPrompt);
		Assert.False(gui.isReloading);
		gui.OnRewardVideoCompleted();
		Assert.Equal(86400, varStorage.getInt("UnlimitedLivesReward"));
		Assert.Equal(LevelGuiManager.unlimitedRewardMessage, gui.unlimitedRewardTextField.text);
		Assert.True(gui.watchVideoResultPanel.activeSelf);
		Assert.False(gui.showingWatchVideoPrompt || gui.hasJustPromptedToWatchVideo);
		EngineHost.RunSeconds(0.6f);
		Assert.False(gui.watchVideoPromptPanel.activeSelf);
		gui = LoseAndReload();
		// After the reward, a further loss reloads straight away with no prompt.
		Assert.True(gui.isReloading && !gui.watchVideoPromptPanel.activeSelf);
	}

	[Fact]
	public void SkipLevel_AfterVideo_StoresSkip()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		// Skipping after a video stores the skip and the unlock for level key 3, shows the win
		// screen with the reward sound and starts the loading fade-in.
		gui.OnSkipLevelButtonAfterRewardVideoIsEarned();
		Assert.Equal(1, varStorage.getInt("levelSkip3"));
		Assert.Equal(3, varStorage.getInt("levelUnlocked"));
		Assert.True(gui.gameOverWinScreen.activeSelf);
		Assert.Contains(gui.rewardEarnedSound, EngineHost.PlayedClips);
		Assert.True(Plays(gui.loadingScreen, "LoadingScreenFadeInState"));
	}

	[Fact]
	public void Home_FirstTime_GoesToMenuScene()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		// On the first visit home, the HUD is expected to go straight to MenuScene and set both
		// the tutorial and ad flags.
		gui.HomeBtn();
		EngineHost.Frame();
		Assert.Equal("MenuScene", EngineHost.ActiveScene);
		Assert.True(ApplicationModel.hasCheckedTutorial && ApplicationModel.shouldShowAds);
	}

	[Fact]
	public void Home_Later_GoesToLevelMenuWhenInterstitialCloses()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		// Once the tutorial has been seen and ads are on, home waits in Level3 until the
		// interstitial closes, then loads the level menu.
		ApplicationModel.hasCheckedTutorial = ApplicationModel.adsEnabled = true;
		gui.HomeBtn();
		EngineHost.Frame();
		Assert.Equal("Level3", EngineHost.ActiveScene);
		gui.OnInterstitialClosedSignalFromListener();
		EngineHost.Frame();
		Assert.Equal("LevelMenu", EngineHost.ActiveScene);
	}

	[Fact]
	public void WaitForAdScreen_AddsClipEventFadesOutOnceFadedIn()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		gui.ShowWaitForAdScreen();
		AnimationClip fadeIn = gui.loadingScreen.GetComponent<Animator>().runtimeAnimatorController.animationClips[0];
		// ShowWaitForAdScreen is expected to add a WaitForAdScreenFadedIn event at 0.5 s to the
		// fade-in clip. A call with null is ignored; a call with the loading screen marks it as
		// faded in.
		Assert.Contains(fadeIn.events, e => e.functionName == "WaitForAdScreenFadedIn" && e.time == 0.5f);
		gui.WaitForAdScreenFadedIn(null);
		Assert.False(gui.loadingScreenHasFadedIn);
		gui.WaitForAdScreenFadedIn(gui.loadingScreen);
		// Hiding after the fade-in plays the after-ad fade-out state; the fade-out callback then
		// deactivates the screen.
		gui.HideLoadingScreen();
		Assert.True(Plays(gui.loadingScreen, "LoadingScreenFadeOutAfterAdWatchState"));
		gui.HideLoadingScreenAfterFadeOut(gui.loadingScreen);
		Assert.False(gui.loadingScreen.activeSelf);
	}

	[Fact]
	public void LoadingScreen_AfterRefusedSkip_FadesOutThenHides()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		gui.RefuseSkipLevelVideo();
		// After a refused skip, the fade-in holds until about 3 s, then switches to fade-out, and
		// the screen is off a second later. The wait-for-ad screen shown afterwards is not hidden
		// by that timer.
		EngineHost.RunSeconds(2.9f);
		Assert.True(Plays(gui.loadingScreen, "LoadingScreenFadeInState"));
		EngineHost.RunSeconds(0.2f);
		Assert.True(Plays(gui.loadingScreen, "LoadingScreenFadeOutState"));
		EngineHost.RunSeconds(1f);
		Assert.False(gui.loadingScreen.activeSelf);
		gui.ShowWaitForAdScreen();
		EngineHost.RunSeconds(2f);
		Assert.True(gui.loadingScreen.activeSelf);
	}

	[Fact]
	public void SkipPrompt_ExitsHidesDropsBonuses()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		gui.alreadyUnlockedNextLevelPrompt.SetActive(true);
		SpeedUpBonus.speedUpBonusCounter = 3;
		// The skip prompt is shrinking at 0.3 s and off by 0.6 s, and the held speed-up bonuses
		// are dropped.
		gui.ShowLevelSkipVideo();
		EngineHost.RunSeconds(0.3f);
		Assert.True(gui.alreadyUnlockedNextLevelPrompt.transform.localScale.x < 1f);
		EngineHost.RunSeconds(0.3f);
		Assert.False(gui.alreadyUnlockedNextLevelPrompt.activeSelf);
		Assert.Equal(0, SpeedUpBonus.speedUpBonusCounter);
	}

	[Fact]
	public void Resize_HidesPromptsAfterTenthSecond()
	{
		EngineHost.Reset();
		var gui = Hud(2);
		GameObject[] panels = { gui.watchVideoPromptPanel, gui.watchVideoResultPanel, gui.alreadyUnlockedNextLevelPrompt };
		Array.ForEach(panels, p => p.SetActive(true));
		// After a resize event, the panels are still up at 0.05 s and all hidden by 0.11 s, so the
		// hide happens around the tenth of a second.
		gui.OnCustomAspectRatioSwitcherResizeEvent(null);
		EngineHost.RunSeconds(0.05f);
		Assert.True(gui.watchVideoPromptPanel.activeSelf);
		EngineHost.RunSeconds(0.06f);
		Assert.All(panels, p => Assert.False(p.activeSelf));
	}

	[Fact]
	public void InputHandler_LaterOneDestroysItsObject()
	{
		EngineHost.Reset();
		InputHandler first = new GameObject("A").AddComponent<InputHandler>();
		GameObject second = new GameObject("B");
		second.AddComponent<InputHandler>();
		// After a frame, the first handler keeps the static instance and the later one's whole
		// object is destroyed.
		EngineHost.Frame();
		Assert.Same(first, InputHandler.instance);
		Assert.True(second == null);
		Assert.False(first == null);
	}
}
