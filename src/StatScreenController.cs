using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

/// <summary>
/// Leaderboard screen: waits, fetches the player's rank and top scores for the selected level and
/// mode, fills the rank panels, then reveals the content container.
/// </summary>
public class StatScreenController : ScreenController
{
	public GameObject loadingPanel;
	public GameObject loadingSpinner1;
	public GameObject loadingSpinner2;
	// what url to open / fetch.
	public string url;
	public GameObject contentPanel;
	// Error panel, shown in the case of some error.
	public GameObject errorPanel; 
	public Text errorTextField; // Text field for error panel
	// score list item prefabs.
	public ScoreListItem scoreListItemPrefab;

	public int playerRank;

	public Coroutine getStatCoroutine;
	public Coroutine arrangeStatCoroutine;
	// Points to (on screen) the score for this level representing what the player has achieved.
	public Text yourScoreTextField;
	public Text yourRankTextField;
	public Text levelModeText;

	public GameObject[] debuggerButtons; // Special buttons to test the stat posting.

	// Content container what all of the UI content will be under
	// meant to move the whole scrollable area down when we scroll up
	public GameObject contentContainer;
	public UIAnimation loaderAnim;

	public int myBestScore = 0;  // The player's best score this level in this mode (has to be retrieved from server).
	public int titleClickCount = 0; // Clicks to title to activate cheating.

	public override void Awake()
	{
		base.Awake();
	}

	/**
   * Handle click events on title.
   */
	public void OnTitleClicked()
	{
		titleClickCount++;
		// The third and every later click on the title shows both debug buttons; the count is
		// never reset here.
		if (titleClickCount >= 3)
		{
			debuggerButtons[0].SetActive(true);
			debuggerButtons[1].SetActive(true);
		}
	}

	/**
   * per-frame update to this gameobject.
   */
	public override void Update()
	{
		base.Update();
	}

	public override void AdjustPositions()
	{
	}

	/**
   * Called when the stats were loaded.
   */
	private void OnStatLoaded()
	{
		if (ModeMenuController.selectedMode == 1) // if timed mode... 
		{
			// Timed mode gets 30 seconds per level plus 30, so level 3 starts with 120 seconds.
			Timer3D.SpawnInitialTime = (MenuManager.getSelectedLevel() * 30) + 30; // ... calculate the initial time for the player to spend on this level.
		}
		
		// The debug buttons are hidden again once real stats are shown, even if the title clicks
		// had revealed them.
		debuggerButtons[0].SetActive(false);
		debuggerButtons[1].SetActive(false);
		errorPanel.SetActive(false);
		contentContainer.SetActive(true);
 		AdjustPositions();
	}

	public void HideLoadingPanelWithAnimation()
	{
		return;
	}

	public void ShowLoadingPanel()
	{
		return;
	}

	public void HideLoadingPanel(GameObject go)
	{
		loadingPanel.SetActive(false);
	}

	/**
   * Go back to main menu.
   */
	public void GotoMainMenu()
	{
		GetComponent<ScreenController>().FadeOut();
	}

	/**
   * Actually call get stat function when gameobject is ready.
   */
	public override void Start()
	{
		// If the timed mode, update the time 
		if (ModeMenuController.selectedMode == 1)
		{
			// The hint count is the timed budget divided by 30, i.e. level number plus one: level
			// 3 gives 120 / 30 = 4 hints.
			Timer3D.SpawnInitialTime = (MenuManager.getSelectedLevel() * 30) + 30;
			Hint.nrHintsAvailableInGame = (int)(Timer3D.SpawnInitialTime / 30);
		}

		// Stops an earlier fetch so only one request fills the grid at a time.
		if (getStatCoroutine != null)
		{
			StopCoroutine(getStatCoroutine);
		}
		getStatCoroutine = StartCoroutine(GetStats(MenuManager.getSelectedLevel()));
		base.Start();
	}

	public void PostTestScore()
	{
		// Sample data for the debug button; its entries use "playername" and have no "my" object,
		// while CreateGrids reads "user_name" and "my".
		StartCoroutine(CreateGrids(JSON.Parse("{\"rank\":[{\"playerid\":12,\"playername\":\"player01\",\"score\":2100},{\"playerid\":23,\"playername\":\"player02\",\"score\":2200},{\"playerid\":34,\"playername\":\"player03\",\"score\":2500},{\"playerid\":45,\"playername\":\"player04\",\"score\":2550},{\"playerid\":56,\"playername\":\"player05\",\"score\":2900}],\"top\":[{\"playerid\":1,\"playername\":\"player06\",\"score\":4600},{\"playerid\":2,\"playername\":\"player07\",\"score\":4500},{\"playerid\":3,\"playername\":\"player08\",\"score\":4300},{\"playerid\":4,\"playername\":\"player09\",\"score\":3800},{\"playerid\":5,\"playername\":\"player10\",\"score\":3700},{\"playerid\":6,\"playername\":\"player11\",\"score\":3500},{\"playerid\":7,\"playername\":\"player12\",\"score\":3400},{\"playerid\":8,\"playername\":\"player13\",\"score\":3300},{\"playerid\":9,\"playername\":\"player14\",\"score\":3100},{\"playerid\":10,\"playername\":\"player15\",\"score\":2800}]}")));
	}

	public void Reload()
	{
		SceneManager.LoadScene("Stat Screen");
	}

	private void OnDestroy()
	{
	}

	public void GoToTitleScreen()
	{
		LoadingScreen.GoToTitleScreen();
	}

	/** Handle a button click from other class */
	public override void HandleButtonClick(GenericButton button)
	{
		switch (button.buttonType)
		{
			case GenericButton.Type.GENERIC_REFRESH: // The refresh button.. refresh the stats.. 
				if (getStatCoroutine != null)
				{
					StopCoroutine(getStatCoroutine);
				}
				getStatCoroutine = StartCoroutine(GetStats(MenuManager.getSelectedLevel()));
				break;
			case GenericButton.Type.GENERIC_ADD_SCORE: // this has to be removed.. at release.
				PostTestScore();
				break;
			case GenericButton.Type.NEXT_BUTTON:
				// Stores the selected level as the last stat level before the current scene is
				// reloaded through the loading screen.
				PlayerDataManager.setData(PlayerDataManager.LEVELS_STAT_LAST_LEVEL_INDEX, MenuManager.getSelectedLevel(), true);
				PlayerDataManager.getData(PlayerDataManager.LEVELS_STAT_LAST_LEVEL_INDEX);
				LoadingScreen.FadeOut(Application.loadedLevelName);
				break;
		}
	}

	public void ShowError(string message1, string message2)
	{
		// Show error panel in the center

		contentPanel.SetActive(false);
		errorPanel.SetActive(true);

		// The request URL is appended so the error panel shows which endpoint failed.
		errorTextField.text = message1 + "\n\n" + message2 + " Accessing @ " + url;
	}


	/**
   * Retrieve stats from web.
   */
	IEnumerator GetStats(int levelNumber)
	{
		// The content stays hidden until OnStatLoaded, and stays hidden on a failed request.
		contentContainer.SetActive(false);

		// For level numbers above zero the request waits a random 1 to 2 seconds, because the
		// integer Random.Range excludes its upper bound.
		if (levelNumber > 0)
			yield return new WaitForSeconds(Random.Range(1, 3));

		// The URL template must hold the ##LEVELNR## and ##MODENR## placeholders, and must already
		// have a query string, since the language and bundle parameters start with '&'.
		string configuredUrl = url.Replace("##LEVELNR##", levelNumber.ToString());
		configuredUrl = configuredUrl.Replace("##MODENR##", ModeMenuController.selectedMode.ToString());
		configuredUrl = configuredUrl + "&country=" + LocalizationManager.CurrentLanguageCode + "&bundleid=" + Application.identifier;

		// Only spaces are percent-encoded; no other character in the language code or bundle id is
		// escaped.
		configuredUrl = configuredUrl.Replace(" ", "%20");

		Debug.Log("STAT URL = " + configuredUrl);

		UnityWebRequest www = UnityWebRequest.Get(configuredUrl);
		yield return www.SendWebRequest();

		// On failure the loaded-state steps after the grid are skipped.
		if (www.isNetworkError || www.isHttpError)
		{
			ShowError(LocalizationManager.GetTermTranslation("check_internet") + " (code: " + www.responseCode + ")", LocalizationManager.GetTermTranslation("check_internet_message"));
			www.Dispose();
			yield break;
		}

		var output = System.Text.RegularExpressions.Regex.Unescape(www.downloadHandler.text);
		www.Dispose();
		Debug.Log("PARSE STATS : " + output);

		JSONNode node = JSON.Parse(output);



		// The login flag is read from the StatManager's own node, not from the response just
		// parsed, and counts as false when missing.
		bool user_logged_in = GetComponent<StatManager>().node["userLoggedIn"]?.AsBool ?? false;

		if (!user_logged_in)
			GenericHelpers.ShowHint(("bad_login__loading_data_again"));

		yield return StartCoroutine(CreateGrids(node));

		OnStatLoaded();
	}

	/**
   * Create list items in the scrollable grid.
   */
	IEnumerator CreateGrids(JSONNode node)
	{
		// This local hides the field of the same name and is not used afterwards.
		Text levelModeText = this.levelModeText.GetComponent<Text>();

		// Add the player rank and score.
		var yourRankText = yourRankTextField.GetComponent<Text>();
		yourRankText.text = node["my"]["rank"].Value;

		var yourScoreText = yourScoreTextField.GetComponent<Text>();
		yourScoreText.text = node["my"]["score"].Value;

		//top 10
		var topTenPanel = transform.Find("Your Stat/Panel/Top")?.gameObject;

		// Inactive children are included, so hidden panels are filled too; there must be at least
		// as many RankPanels as "top" entries, or the index goes out of range.
		var rankPanels = topTenPanel.GetComponentsInChildren<RankPanel>(true);
		
		for (var i = 0; i < node["top"].Count; i++)
		{
			var userName = node["top"][i]["user_name"].Value;
			
			// The score must be a plain integer string; int.Parse throws on anything else and ends
			// the coroutine before OnStatLoaded.
			var score = int.Parse(node["top"][i]["score"]);
			var country = node["top"][i]["country"].Value;
			var socialName = node["top"][i]["socialUserName"].Value;
			
			Score top = new Score(userName, score,
				OtherUtils.GetCountryName(country),
				socialName);
			top.setValue(rankPanels[i]);
		}


		yield return null;
	}
}
