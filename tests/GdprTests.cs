/*
 * Exercises the consent dialog controller, its two dialogs and layout, its localized text loading,
 * the handoff of a choice to screens and to the first screen, the tracking-permission screen and
 * first-launch preferences, all on top of EngineHost. EngineHost resets engine state, advances
 * frames or seconds, and sets the screen, platform and language. It also records logs, opened URLs
 * and requests. Every test calls EngineHost.Reset first, and most call NoChoice, because the
 * controller's choice, visibility, instance and texts live in statics that would otherwise carry
 * over between tests. Dialog, Build and RegisterPrefab layer on each other to make a controller
 * that CreateInstance can find under its resource path, and ShownDialog runs that path until the
 * dialog settles.
 */
using System;
using System.Threading;
using Unity.Advertisement.IosSupport;
using Unity.Advertisement.IosSupport.Components;
using Unity.Advertisement.IosSupport.Samples;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class GdprTests
{
	// The dialog keeps its choice and texts in statics; each test starts without a choice.
	static void NoChoice()
	{
		GDPRDialogController.gdprChoice = null;
		GDPRDialogController.playerHasMadeChoice = false;
		GDPRDialogController.isVisible = false;
		GDPRDialogController.instance = null;
		// A known title and learn-more URL let tests tell whether loaded text replaced them: the
		// failed-request test expects "Title" to survive, and the back test expects this URL to be
		// opened.
		GDPRDialogController.titleText = "Title";
		GDPRDialogController.learnMoreURL = "https://example.org/privacy";
		// Reset because the first-screen tests assert that traffic starts only after consent; a
		// value left from an earlier test would pass them falsely.
		CarController.trafficStarted = false;
	}

	static GameObject Child(Transform parent, string name)
	{
		GameObject go = new GameObject(name);
		// A null parent leaves the object at the scene root, which is how top-level objects are
		// made through this helper.
		go.transform.parent = parent;
		return go;
	}

	static GDPRDialog Dialog(GameObject root, string name, params string[] texts)
	{
		GameObject go = Child(root.transform, name);
		// The dialog is built inactive so its components do not wake until Show activates it; the
		// first test checks exactly that activation.
		go.SetActive(false);
		// The RectTransform is needed because the layout test reads offsetMin and offsetMax from
		// the first dialog.
		go.AddComponent<RectTransform>();
		GDPRDialog dialog = go.AddComponent<GDPRDialog>();
		dialog.animator = go.AddComponent<Animator>();
		foreach (string text in texts)
		{
			Transform at = go.transform;
			// Each slash-separated segment becomes a nested child. For example, "YesButton/Text"
			// makes YesButton under the dialog and Text under YesButton, which matches the paths
			// TextOf later passes to Find.
			foreach (string part in text.Split('/'))
				at = Child(at, part).transform;
			// Only the last segment of each path gets the Text component, so intermediate objects
			// such as YesButton carry none.
			at.gameObject.AddComponent<Text>();
		}
		return dialog;
	}

	static GDPRDialogController Build(GameObject root)
	{
		GDPRDialogController c = root.AddComponent<GDPRDialogController>();
		c.blackAreaAnimator = root.AddComponent<Animator>();
		// The first dialog gets the title, body and both button labels, and the second gets only
		// its body; the localization test reads back these exact paths.
		c.gdprDialog1 = Dialog(root, "Dialog1", "Title", "Text1", "YesButton/Text", "NoButton/Text");
		c.gdprDialog2 = Dialog(root, "Dialog2", "Text2");
		return c;
	}

	static GameObject RegisterPrefab()
	{
		GameObject root = new GameObject("GDPRDialogPrefab");
		// The resource entry refers to this same object, so the controller and dialogs that Build
		// adds next are part of what CreateInstance finds.
		EngineHost.RegisterResource("GDPRDialog/GDPRDialogPrefab", root);
		Build(root);
		return root;
	}

	static GDPRDialogController ShownDialog()
	{
		RegisterPrefab();
		GDPRDialogController.CreateInstance(true);
		// No WebRedirect is set here, so the test waits until the connection-failure message is
		// logged before acting. The extra frame lets the controller run once more before the
		// instance is returned.
		EngineHost.RunUntil(() => EngineHost.Logs.Contains("Cannot connect to destination host"));
		EngineHost.Frame();
		return GDPRDialogController.instance;
	}

	static string TextOf(GDPRDialog dialog, string path)
	{
		// Transform.Find accepts the same slash paths Dialog built; a path that was never built
		// makes Find return null and the call throws.
		return dialog.transform.Find(path).GetComponent<Text>().text;
	}

	[Fact]
	public void DialogShowActivatesAndSetsVisibleHideDeactivates()
	{
		EngineHost.Reset();
		GDPRDialog dialog = Dialog(new GameObject("root"), "Dialog");
		dialog.Show();
		// A frame must pass before the checks, because the asserts expect both activation and the
		// animator flag after it. Hide, below, is expected to deactivate at once, without a frame.
		EngineHost.Frame();
		Assert.True(dialog.gameObject.activeSelf);
		Assert.True(dialog.animator.GetBool("isVisible"));
		dialog.Hide();
		Assert.False(dialog.gameObject.activeSelf);
	}

	[Fact]
	public void CreateInstanceShowsPrefabCopyAcrossScenesAndYesLeadsToSecondDialog()
	{
		EngineHost.Reset();
		NoChoice();
		GameObject prefab = RegisterPrefab();
		GDPRDialogController.CreateInstance(true);
		GDPRDialogController c = GDPRDialogController.instance;
		// CreateInstance is expected to work on a copy, not on the registered object itself.
		Assert.NotSame(prefab, c.gameObject);
		// The scene changes before the dialog is visible. The instance must survive the load,
		// which c != null checks, and still show within the 100-step limit that RunUntil reports
		// as true or false.
		SceneManager.LoadScene("Next");
		Assert.True(EngineHost.RunUntil(() => GDPRDialogController.isVisible, 100));
		Assert.True(c != null && c.gdprDialog1.gameObject.activeSelf);
		Assert.True(c.blackAreaAnimator.GetBool("isVisible"));

		// Yes records the personalized choice and swaps the first dialog for the second; only
		// Agree then closes everything and turns off the black-area fade.
		c.OnGDPRYes();
		Assert.Equal("Personalized", GDPRDialogController.gdprChoice);
		Assert.False(c.gdprDialog1.gameObject.activeSelf);
		Assert.True(c.gdprDialog2.gameObject.activeSelf);
		c.OnGDPR2Agree();
		Assert.False(GDPRDialogController.isVisible || c.gdprDialog2.gameObject.activeSelf);
		Assert.False(c.blackAreaAnimator.GetBool("isVisible"));
	}

	[Fact]
	public void NoThenStaticBroadcastKeepsNonPersonalized()
	{
		EngineHost.Reset();
		NoChoice();
		GDPRDialogController c = ShownDialog();
		c.OnGDPRNo();
		Assert.True(c.gdprDialog2.gameObject.activeSelf);
		// After a No, the static broadcast keeps the earlier NonPersonalized value rather than
		// replacing it, and it closes the second dialog.
		GDPRDialogController.StaticBroadcastChoice(true);
		Assert.Equal("NonPersonalized", GDPRDialogController.gdprChoice);
		Assert.False(GDPRDialogController.isVisible || c.gdprDialog2.gameObject.activeSelf);
	}

	[Fact]
	public void ClosingWithoutYesOrNoRecordsNotDecided()
	{
		EngineHost.Reset();
		NoChoice();
		GDPRDialogController c = ShownDialog();
		// Broadcasting before either button was pressed is expected to store "NotDecided" and
		// close the first dialog.
		c.BroadcastChoice();
		Assert.Equal("NotDecided", GDPRDialogController.gdprChoice);
		Assert.False(c.gdprDialog1.gameObject.activeSelf);
	}

	[Fact]
	public void BackReturnsToFirstDialogAndLearnMoreOpensUrl()
	{
		EngineHost.Reset();
		NoChoice();
		GDPRDialogController c = ShownDialog();
		c.OnGDPRYes();
		// Back from the second dialog restores the first. Learn more opens the URL that NoChoice
		// set, which EngineHost records in OpenedUrls.
		c.OnGDPR2Back();
		Assert.True(c.gdprDialog1.gameObject.activeSelf);
		Assert.False(c.gdprDialog2.gameObject.activeSelf);
		c.OnLearnMoreButtonClicked();
		Assert.Contains("https://example.org/privacy", EngineHost.OpenedUrls);
	}

	[Fact]
	public void NotShownOnStartOnceAChoiceIsMade()
	{
		EngineHost.Reset();
		NoChoice();
		// With a choice already recorded, ShownDialog still creates an instance, but the dialog is
		// expected to stay hidden.
		GDPRDialogController.playerHasMadeChoice = true;
		GDPRDialogController c = ShownDialog();
		Assert.False(GDPRDialogController.isVisible || c.gdprDialog1.gameObject.activeSelf);
	}

	[Fact]
	public void SelfDestructFadesThenDestroysAfterOneSecond()
	{
		EngineHost.Reset();
		NoChoice();
		GDPRDialogController c = ShownDialog();
		GDPRDialogController.StaticInitiateSelfDestruct();
		// The fade flag drops at once, while destruction waits. The object still exists at 0.9 s
		// and is gone by 1.1 s, so it is destroyed between those times. The == null checks rely on
		// Unity's overloaded equality for destroyed objects.
		Assert.False(c.blackAreaAnimator.GetBool("isVisible"));
		EngineHost.RunSeconds(0.9f);
		Assert.True(c != null);
		EngineHost.RunSeconds(0.2f);
		Assert.True(c == null);
	}

	// Screen size, very wide threshold, expected match: very wide, wide, square-ish, very-very-tall, very tall, tall.
	[Theory]
	[InlineData(2400, 1080, 1.8f, 0.9f)]
	[InlineData(1440, 800, 1.8f, 0.9f)]
	[InlineData(1920, 1000, 2.0f, 0.8f)]
	[InlineData(1920, 1080, 1.8f, 0.8f)]
	[InlineData(1000, 1000, 1.8f, 0.5f)]
	[InlineData(1080, 1440, 1.8f, 0.3f)]
	[InlineData(1080, 1620, 1.8f, 0.2f)]
	[InlineData(1080, 2400, 1.8f, 0.1f)]
	public void AdjustPositionsMatchesByAspectRatio(int width, int height, float veryWide, float match)
	{
		EngineHost.Reset();
		NoChoice();
		EngineHost.SetScreen(width, height);
		GDPRDialogController c = Layout();
		// Each row overrides the 1.8 bound from Layout. 1920×1000 is 1.92, under 2.0 but above
		// 1.5, so it is wide (0.8). 1440×800 is exactly 1.8 and still very wide (0.9), so the
		// very-wide bound is inclusive. 1080×1440 is 0.75, which lands in the very-very-tall band
		// (0.3).
		c.veryWideAspectRatio = veryWide;
		c.AdjustPositions();
		Assert.Equal(match, c.GetComponent<CanvasScaler>().matchWidthOrHeight);
	}

	/// <summary>
	/// Layout builds the controller directly on a new object, not through CreateInstance. The
	/// thresholds fall 1.8 &gt; 1.5 &gt; 0.7 &gt; 0.6, and the six match values all differ, so each
	/// assertion shows which band was chosen.
	/// </summary>
	static GDPRDialogController Layout()
	{
		GDPRDialogController c = Build(new GameObject("Dialog"));
		c.veryWideAspectRatio = 1.8f;
		c.wideAspectRatio = 1.5f;
		c.veryVeryTallAspectRatio = 0.7f;
		c.veryTallAspectRatio = 0.6f;
		c.veryWideMatchScale = 0.9f;
		c.wideMatchScale = 0.8f;
		c.squareishMatchScale = 0.5f;
		c.veryVeryTallMatchScale = 0.3f;
		c.veryTallMatchScale = 0.2f;
		c.tallMatchScale = 0.1f;
		return c;
	}

	[Fact]
	public void SizeChangeArmsTwoPassesAndCutoutInsetsFirstDialog()
	{
		EngineHost.Reset();
		NoChoice();
		GDPRDialogController c = Layout();
		EngineHost.SetScreen(2400, 1080);
		EngineHost.SafeArea = new Rect(80, 0, 2320, 1080);
		// After the screen size changes, the first call adds no CanvasScaler yet and the second
		// one lays out. With a left-side safe-area cut of 80, the first dialog is expected to get
		// a symmetric 100-unit inset on both sides.
		c.AdjustPositions();
		Assert.Null(c.GetComponent<CanvasScaler>());
		c.AdjustPositions();
		CanvasScaler scaler = c.GetComponent<CanvasScaler>();
		Assert.Equal(0.9f, scaler.matchWidthOrHeight);
		RectTransform rect = c.gdprDialog1.GetComponent<RectTransform>();
		Assert.Equal(new Vector2(100, 0), rect.offsetMin);
		Assert.Equal(new Vector2(-100, 0), rect.offsetMax);
		// Once both passes have run, further calls with an unchanged size leave the scaler alone,
		// so the −1 written by hand survives.
		c.AdjustPositions();
		scaler.matchWidthOrHeight = -1;
		c.AdjustPositions();
		Assert.Equal(-1f, scaler.matchWidthOrHeight);
	}

	[Fact]
	public void LaysOutAfterAwakeAndWatchesTheSizeOnlyOnIPhoneWithSafeArea()
	{
		EngineHost.Reset();
		NoChoice();
		EngineHost.SetScreen(1000, 1000);
		GDPRDialogController c = Layout();
		// The layout runs after the controller wakes, within three frames. The later resize to
		// 2400×1080 is picked up only once the platform is iPhone and useSafeAreaOnIOS is on.
		EngineHost.RunFrames(3);
		Assert.Equal(0.5f, c.GetComponent<CanvasScaler>().matchWidthOrHeight);
		EngineHost.SetScreen(2400, 1080);
		EngineHost.RunFrames(3);
		Assert.Equal(0.5f, c.GetComponent<CanvasScaler>().matchWidthOrHeight);
		EngineHost.Platform = RuntimePlatform.IPhonePlayer;
		c.useSafeAreaOnIOS = true;
		EngineHost.RunFrames(3);
		Assert.Equal(0.9f, c.GetComponent<CanvasScaler>().matchWidthOrHeight);
	}

	static void RunUntilAnswered(Func<bool> done)
	{
		// Waits in real time, up to 500 frames with 10 ms sleeps, because the local server answers
		// outside engine time. It does not fail on timeout; callers assert afterwards.
		for (int i = 0; i < 500 && !done(); i++)
		{
			EngineHost.Frame();
			Thread.Sleep(10);
		}
	}

	[Fact]
	public void DialogShowsTheStringsLoadedForTheSystemLanguage()
	{
		EngineHost.Reset();
		NoChoice();
		// The request path carries the language enum's name, so French yields "/exec?lang=French"
		// as asserted below.
		EngineHost.SystemLanguage = SystemLanguage.French;
		using (LocalHttpServer server = new LocalHttpServer(r => (200, "{\"title\":\"Titre\",\"text1\":\"Un\",\"text2\":\"Deux\",\"yestext\":\"Oui\",\"notext\":\"Non\",\"learnmoreURL\":\"https://example.org/fr\"}")))
		{
			// WebRedirect points the text request at the local server instead of the default host.
			EngineHost.WebRedirect = server.BaseUrl;
			RegisterPrefab();
			GDPRDialogController.CreateInstance(true);
			RunUntilAnswered(() => GDPRDialogController.isVisible);
			Assert.EndsWith("/exec?lang=French", server.Requests[0]);
		}
		GDPRDialogController c = GDPRDialogController.instance;
		// Each JSON field lands in its own label: title to Title, text1 to Text1, yestext and
		// notext to the two buttons, and text2 to the second dialog. The learnmoreURL field
		// replaces the static URL.
		Assert.Equal(new[] { "Titre", "Un", "Oui", "Non", "Deux" }, new[] { TextOf(c.gdprDialog1, "Title"), TextOf(c.gdprDialog1, "Text1"), TextOf(c.gdprDialog1, "YesButton/Text"), TextOf(c.gdprDialog1, "NoButton/Text"), TextOf(c.gdprDialog2, "Text2") });
		Assert.Equal("https://example.org/fr", GDPRDialogController.learnMoreURL);
	}

	[Fact]
	public void FailedTextRequestOnlyLogs()
	{
		EngineHost.Reset();
		NoChoice();
		using (LocalHttpServer server = new LocalHttpServer(r => (500, "{}\n")))
		{
			EngineHost.WebRedirect = server.BaseUrl;
			// Build alone, on an active object, is enough to start the text request; no
			// CreateInstance call is needed for it.
			Build(new GameObject("Dialog"));
			RunUntilAnswered(() => EngineHost.Logs.Exists(l => l.Contains("500")));
		}
		Assert.Contains(EngineHost.Logs, l => l.Contains("500"));
		// A 500 reply only produces a log entry; the title keeps the value NoChoice set.
		Assert.Equal("Title", GDPRDialogController.titleText);
	}

	[Fact]
	public void ChoiceIsHandedToEveryScreenOnceBroadcast()
	{
		EngineHost.Reset();
		NoChoice();
		// The screen exists before the dialog. It is expected to receive the choice only after
		// Agree, not after Yes, with two frames allowed for delivery each time.
		ScreenController screen = new GameObject("Screen").AddComponent<ScreenController>();
		GDPRDialogController c = ShownDialog();
		c.OnGDPRYes();
		EngineHost.RunFrames(2);
		Assert.Null(screen.gdprChoice);
		c.OnGDPR2Agree();
		EngineHost.RunFrames(2);
		Assert.Equal("Personalized", screen.gdprChoice);
	}

	/// <summary>
	/// Builds the first scene: the view and consent managers, an inactive gameplay object and a
	/// first screen that points at it. All are created active except gameplay, so they wake on the
	/// next frame.
	/// </summary>
	static GameObject FirstScreenScene(out GameObject gamePlay)
	{
		new GameObject("ViewManager").AddComponent<ViewManager>();
		new GameObject("RCGGDPRManager").AddComponent<RCGGDPRManager>();
		gamePlay = new GameObject("GamePlay");
		gamePlay.SetActive(false);
		GameObject first = new GameObject("First");
		first.AddComponent<FirstScreenController>().gamePlayScreenControllerGO = gamePlay;
		return first;
	}

	[Fact]
	public void FirstScreenWaitsForConsentThenSwitchesToPlay()
	{
		EngineHost.Reset();
		NoChoice();
		RegisterPrefab();
		GameObject first = FirstScreenScene(out GameObject gamePlay);
		// No CreateInstance call is made here; with the prefab registered and the scene objects
		// awake, the dialog is still expected to appear.
		Assert.True(EngineHost.RunUntil(() => GDPRDialogController.isVisible, 100));
		GDPRDialogController c = GDPRDialogController.instance;
		Assert.True(first.GetComponent<FirstScreenController>().awaitingGDPRChoice);
		c.OnGDPRYes();
		EngineHost.RunFrames(5);
		// After Yes alone the first screen stays up; only Agree switches to gameplay, hides the
		// first screen and starts traffic.
		Assert.True(first.activeSelf);
		c.OnGDPR2Agree();
		EngineHost.RunFrames(5);
		Assert.True(gamePlay.activeSelf);
		Assert.False(first.activeSelf);
		Assert.True(CarController.trafficStarted);
	}

	[Fact]
	public void FirstScreenWithoutRequiredConsentSwitchesOnceTheWallHasFaded()
	{
		EngineHost.Reset();
		NoChoice();
		// With the choice already made and no prefab registered, the switch waits on the wall fade
		// instead. Nothing has switched at 0.5 s into the 1 s fade, it has switched by 1.1 s, and
		// no dialog instance is ever created.
		GDPRDialogController.playerHasMadeChoice = true;
		GameObject first = FirstScreenScene(out GameObject gamePlay);
		GameObject wall = new GameObject("Wall");
		ViewManager.instance.interSceneWall = wall;
		ViewManager.instance.wallFadeSeconds = 1f;
		EngineHost.RunSeconds(0.5f);
		Assert.False(gamePlay.activeSelf || CarController.trafficStarted);
		EngineHost.RunSeconds(0.6f);
		Assert.True(gamePlay.activeSelf);
		Assert.False(first.activeSelf);
		Assert.Null(GDPRDialogController.instance);
	}

	[Fact]
	public void FirstScreenIgnoresANullChoice()
	{
		EngineHost.Reset();
		NoChoice();
		RegisterPrefab();
		GameObject first = FirstScreenScene(out GameObject gamePlay);
		EngineHost.RunFrames(3);
		// A null choice passed straight to the handler must leave the first screen up and gameplay
		// off.
		first.GetComponent<FirstScreenController>().OnGDPRChanged(null);
		EngineHost.RunFrames(3);
		Assert.True(first.activeSelf);
		Assert.False(gamePlay.activeSelf);
	}

	static AppTrackingTransparencyScreen TrackingScreen(GameObject go)
	{
		AppTrackingTransparencyScreen s = go.AddComponent<AppTrackingTransparencyScreen>();
		s.panel = Child(go.transform, "Panel");
		// Eight Text fields are made; fields 4 to 7 fill the H variants of the title, message,
		// button and secondary fields.
		Text[] fields = new Text[8];
		for (int i = 0; i < 8; i++)
			fields[i] = Child(go.transform, "Text" + i).AddComponent<Text>();
		s.titleTextField = fields[0]; s.messageTextField = fields[1]; s.nextButtonTextField = fields[2]; s.secondaryTextField = fields[3];
		s.titleTextFieldH = fields[4]; s.messageTextFieldH = fields[5]; s.nextButtonTextFieldH = fields[6]; s.secondaryTextFieldH = fields[7];
		return s;
	}

	[Theory]
	[InlineData(ATTrackingStatusBinding.AuthorizationTrackingStatus.NOT_DETERMINED, 1)]
	[InlineData(ATTrackingStatusBinding.AuthorizationTrackingStatus.DENIED, 0)]
	public void ManagerSpawnsTheScreenOnlyWhileUndetermined(ATTrackingStatusBinding.AuthorizationTrackingStatus status, int screens)
	{
		EngineHost.Reset();
		// While the status is undetermined, the manager is expected to produce one screen within a
		// frame; once denied, none is found.
		ATTrackingStatusBinding.Status = status;
		GameObject prefab = new GameObject("ATTScreen");
		EngineHost.RegisterResource("ATTScreen", prefab);
		AppTrackingTransparencyScreen screenPrefab = TrackingScreen(prefab);
		new GameObject("Manager").AddComponent<AppTrackingTransparencyScreenManager>().screenPrefab = screenPrefab;
		EngineHost.Frame();
		Assert.Equal(screens, Object.FindObjectsOfType<AppTrackingTransparencyScreen>().Length);
	}

	[Fact]
	public void TrackingScreenAsksOnIPhoneThenRaisesAndDestroysItself()
	{
		EngineHost.Reset();
		EngineHost.Platform = RuntimePlatform.IPhonePlayer;
		GameObject go = new GameObject("ATT");
		// The object stays inactive until the handler is attached, so the event subscription is in
		// place before the screen wakes on SetActive(true).
		go.SetActive(false);
		AppTrackingTransparencyScreen s = TrackingScreen(go);
		int raised = 0;
		s.sentTrackingAuthorizationRequest += () => raised++;
		go.SetActive(true);
		EngineHost.Frame();
		// On iPhone the H fields get the localized title, the secondary field gets the
		// explanation, the plain title is not the raw key, and only the H message is shown.
		Assert.Equal(GL.GetLocalizedString("TITLE_PERMISSION"), s.titleTextFieldH.text);
		Assert.Equal(GL.GetLocalizedString("EXPLAIN_PERMISSION"), s.secondaryTextField.text);
		Assert.NotEqual("TITLE_PERMISSION", s.titleTextField.text);
		Assert.True(s.messageTextFieldH.gameObject.activeSelf);
		Assert.False(s.messageTextField.gameObject.activeSelf);
		Assert.True(s.panel.activeSelf);
		// Exactly one authorization request is expected. Two frames later the event fires once and
		// the screen destroys itself, so s compares equal to null.
		Assert.Equal(1, ATTrackingStatusBinding.Requests);
		EngineHost.RunFrames(2);
		Assert.Equal(1, raised);
		Assert.True(s == null);
	}

	[Theory]
	[InlineData(RuntimePlatform.IPhonePlayer, 0)]
	[InlineData(RuntimePlatform.Android, 1)]
	public void OnceDecidedOnlyAndroidAsksAgain(RuntimePlatform platform, int requests)
	{
		EngineHost.Reset();
		ATTrackingStatusBinding.Status = ATTrackingStatusBinding.AuthorizationTrackingStatus.DENIED;
		EngineHost.Platform = platform;
		GameObject go = new GameObject("ATT");
		go.SetActive(false);
		AppTrackingTransparencyScreen s = TrackingScreen(go);
		go.SetActive(true);
		EngineHost.Frame();
		Assert.Equal(requests, ATTrackingStatusBinding.Requests);
		Assert.Equal(requests == 1, s.panel.activeSelf);
		Assert.Equal(requests == 1, s.messageTextField.gameObject.activeSelf);
	}

	[Fact]
	public void FirstLaunchWritesDefaultsLaterLaunchesResetCategories()
	{
		EngineHost.Reset();
		new GameObject("Prefs").AddComponent<InitialPlayerPrefs>();
		// The default passed to each GetInt differs from the expected value, so a key that was
		// never written fails the assertion. The first launch writes first_time 0, soundOn 1 and
		// zeroed counters.
		Assert.Equal(0, PlayerPrefs.GetInt("first_time", 1));
		Assert.Equal(1, PlayerPrefs.GetInt("soundOn", 0));
		Assert.Equal(0, PlayerPrefs.GetInt("categoriesReset", 5));
		Assert.Equal(0, PlayerPrefs.GetInt("playerCoins", 5));
		// A second component finds first_time already set and is expected to mark categoriesReset
		// as 1 instead of writing defaults again.
		new GameObject("Prefs2").AddComponent<InitialPlayerPrefs>();
		Assert.Equal(1, PlayerPrefs.GetInt("categoriesReset", 5));
	}
}
