/*
 * Checks ServerSettings against a local HTTP server: loading remote settings once, keeping one
 * instance across a scene change, and the save and load score requests with their checksum query
 * and answer handling. Requests reach LocalHttpServer either through EngineHost.WebRedirect or
 * through URLs built from its BaseUrl, and the server records each path and query in order. Static
 * state such as hasSettingsBeenLoaded is set by hand at the start of each test. WebViewTests
 * checks that the opener and script helpers drive a MockWebView reached through the
 * CanvasWebViewPrefab.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Vuplex.WebView;
using Xunit;

public class ServerSettingsTests
{
	/// <summary>
	/// The expected checksums are compared verbatim with the sent query: ScoreChecksum120 goes with
	/// saves of 120 and ScoreChecksum0 with every load.
	/// </summary>
	const string SettingsChecksum = "ec0c3ac1f34244f3c90565c6f6a86d5db91b7812503b4fd08797661efeaf9c55";
	const string ScoreChecksum120 = "d240c17a0ee73bcdf109e393d60ffbe706488541795dc5048dabe3e77997c759";
	const string ScoreChecksum0 = "504c09cb9e30afba25b4616589fbbfc2a34cb728202e0134a66391567f19b12f";

	/// <summary>
	/// Built inactive so fetchScores and both URLs are set before the component's start-up runs on
	/// activation.
	/// </summary>
	static ServerSettings MakeSettings(string baseUrl)
	{
		var go = new GameObject("Settings");
		go.SetActive(false);
		var settings = go.AddComponent<ServerSettings>();
		settings.fetchScores = true;
		settings.saveScoreUrl = baseUrl + "/save";
		settings.loadScoreUrl = baseUrl + "/load";
		go.SetActive(true);
		return settings;
	}

	[Fact]
	public void SettingsLoadOnceAndTheKeptInstanceOutlivesASecondOneFromTheNextScene()
	{
		EngineHost.Reset();
		// The server answers the settings path with JSON that replaces loadScoreUrl and any other
		// path with 7, and WebRedirect sends the invalid host's requests to it.
		using var server = new LocalHttpServer(r => (200, r.Url.AbsolutePath == "/settings.php" ? "{\"loadScoreUrl\":\"http://scores.invalid/newload\",\"fetchScores\":true}" : "7"));
		EngineHost.WebRedirect = server.BaseUrl;
		ServerSettings.hasSettingsBeenLoaded = false;
		var settings = MakeSettings("http://scores.invalid");
		settings.url = "http://scores.invalid/settings.php";
		Assert.True(EngineHost.RunUntil(() => ServerSettings.hasSettingsBeenLoaded, 600));

		// After the scene change a second ServerSettings is made; within 30 frames the newcomer is
		// destroyed and the first stays as Instance.
		SceneManager.LoadScene("Menu");
		EngineHost.Frame();
		var gui = new GameObject("Gui").AddComponent<GUIManager>();
		var second = MakeSettings("http://scores.invalid");
		EngineHost.RunFrames(30);
		Assert.True(second == null);
		Assert.Same(settings, ServerSettings.Instance);
		ServerSettings.Instance.LoadLevelModeScore(4, 0);
		Assert.True(EngineHost.RunUntil(() => gui.bestScore == 7, 600));
		// Just two requests arrive: one settings fetch and the load, which goes to the
		// loadScoreUrl taken from the loaded settings.
		Assert.Equal(new[] { "/settings.php?checksum=" + SettingsChecksum, "/newload?sid=4&&checksum=" + ScoreChecksum0 }, server.Requests);
	}

	/// <summary>
	/// Each numeric answer has its own log line; a non-numeric body is a parse error, and a 500
	/// status logs the server error whatever the body says.
	/// </summary>
	[Theory]
	[InlineData(200, "1", "Score saved; new Score beaten!")]
	[InlineData(200, "0", "Error - Checksum not valid!")]
	[InlineData(200, "2", "Score saved; old Score was better.")]
	[InlineData(200, "3", "Error while updating Database - Score not saved!")]
	[InlineData(200, "9", "Error while saving score - Score not saved!")]
	[InlineData(200, "ok", "Error parsing response for saving score!")]
	[InlineData(500, "1", "Error while saving score on server: ")]
	public void SaveLevelModeScoreSendsTheChecksumAndReadsTheAnswerCode(int status, string answer, string expectedLog)
	{
		EngineHost.Reset();
		ServerSettings.hasSettingsBeenLoaded = true;
		using var server = new LocalHttpServer(r => (status, answer));
		var settings = MakeSettings(server.BaseUrl);

		settings.SaveLevelModeScore(5, 120);
		Assert.True(EngineHost.RunUntil(() => EngineHost.Logs.Any(l => l.StartsWith(expectedLog)), 600));
		// The save query joins sid, plv and checksum with double ampersands, and the test matches
		// it exactly.
		Assert.Equal("/save?sid=5&&plv=120&&checksum=" + ScoreChecksum120, server.Requests.Single());
	}

	[Fact]
	public void EachSaveAndLoadOfASessionIsSentAndTheLoadedBestGoesToTheGui()
	{
		EngineHost.Reset();
		ServerSettings.hasSettingsBeenLoaded = true;
		var gui = new GameObject("Gui").AddComponent<GUIManager>();
		using var server = new LocalHttpServer(r => (200, "4321"));
		var settings = MakeSettings(server.BaseUrl);

		// Counts answered requests by their log lines, so Send waits for each request to finish
		// before the next one starts.
		int Answered() => EngineHost.Logs.Count(l => l.StartsWith("Saved score") || l.StartsWith("Score loaded"));
		void Send(System.Action send)
		{
			int answered = Answered();
			send();
			Assert.True(EngineHost.RunUntil(() => Answered() > answered, 600));
		}
		Send(() => settings.SaveLevelModeScore(5, 120));
		Send(() => settings.SaveLevelModeScore(6, 120));
		// The infinite mode load is expected to send sid=0 despite the argument 10; only the last
		// load's 4321 is checked on the GUI.
		Send(() => settings.LoadInfiniteModeScore(10));
		Send(() => settings.LoadLevelModeScore(2, 0));
		Assert.Equal(4321, gui.bestScore);
		Assert.Equal(new[] { "/save?sid=5&&plv=120&&checksum=" + ScoreChecksum120, "/save?sid=6&&plv=120&&checksum=" + ScoreChecksum120, "/load?sid=0&&checksum=" + ScoreChecksum0, "/load?sid=2&&checksum=" + ScoreChecksum0 }, server.Requests);
	}

	[Fact]
	public void LoadErrorsOnlyLog()
	{
		EngineHost.Reset();
		ServerSettings.hasSettingsBeenLoaded = true;
		var gui = new GameObject("Gui").AddComponent<GUIManager>();
		using var server = new LocalHttpServer(r => (200, "none"));
		var settings = MakeSettings(server.BaseUrl);
		// A body of none cannot be parsed as a score, so it is only logged.
		settings.LoadLevelModeScore(3, 0);
		Assert.True(EngineHost.RunUntil(() => EngineHost.Logs.Contains("Error parsing response for loading score!"), 600));

		// A host that cannot be reached fails the request, which is only logged, and the GUI best
		// score stays 0.
		settings.loadScoreUrl = "http://scores.invalid/load";
		settings.LoadLevelModeScore(3, 0);
		Assert.True(EngineHost.RunUntil(() => EngineHost.Logs.Any(l => l.StartsWith("Error while saving score in server: ")), 600));
		Assert.Equal(0, gui.bestScore);
	}
}

public class WebViewTests
{
	/// <summary>
	/// Polls up to 60 frames for a CanvasWebViewPrefab whose WebView exists, then casts it to
	/// MockWebView to read what was loaded.
	/// </summary>
	static MockWebView RunUntilWebView()
	{
		CanvasWebViewPrefab prefab = null;
		EngineHost.RunUntil(() => (prefab = Object.FindObjectOfType<CanvasWebViewPrefab>()) != null && prefab.WebView != null, 60);
		return (MockWebView)prefab.WebView;
	}

	[Fact]
	public void BrowserOpenerOpensThePageAndClearsAllData()
	{
		EngineHost.Reset();
		var opener = new GameObject("Opener").AddComponent<BrowserOpener>();
		opener.pageToOpen = "https://example.invalid/page";
		opener.OnButtonClicked();
		Assert.Equal(new[] { "https://example.invalid/page" }, RunUntilWebView().LoadedUrls);

		// The counter is static, so the check compares against the count taken just before the
		// click.
		int cleared = Web.ClearAllDataCalls;
		opener.OnClearCacheClicked();
		Assert.Equal(cleared + 1, Web.ClearAllDataCalls);
	}

	[Fact]
	public void LocalFileOpenerLoadsTheStreamingAssetsFileOrTheHtml()
	{
		EngineHost.Reset();
		var opener = new GameObject("Opener").AddComponent<LocalFileOpener>();
		opener.OnButtonClicked();
		Assert.Equal(new[] { "streaming-assets://WebViewDemo/index.html" }, RunUntilWebView().LoadedUrls);

		// A second reset gives the HTML case a fresh scene, so only its own web view is found.
		EngineHost.Reset();
		opener = new GameObject("Opener").AddComponent<LocalFileOpener>();
		opener.OnHTMLClicked();
		Assert.Equal(new[] { opener.htmlToLoad }, RunUntilWebView().LoadedHtml);
	}

	[Fact]
	public void JSExecuteLogsTheScriptResultOnceInitialized()
	{
		EngineHost.Reset();
		// The mock returns this text for document.title, and JSExecute is expected to log it once
		// the prefab's web view is ready.
		MockWebView.ScriptResults["document.title"] = "Demo page";
		var go = new GameObject("WebView");
		go.AddComponent<CanvasWebViewPrefab>();
		go.AddComponent<JSExecute>();
		Assert.True(EngineHost.RunUntil(() => EngineHost.Logs.Contains("result: Demo page"), 60));
	}
}
