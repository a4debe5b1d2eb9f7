/*
 * Wraps a game service proxy, chosen in Awake from the object's own components or else an empty
 * one, and mirrors its sign-in events into its own flag and events. Start subscribes to the proxy,
 * so Awake must have run first, and then takes the proxy's current sign-in state. Score submits go
 * to the proxy and also count attempts kept in SessionController: every eleventh attempt from the
 * seventh on opens a leaderboard hint popup or the session's privacy confirmation, by
 * AppManager.GameID. The login, leaderboard and achievement buttons are shown or hidden from the
 * sign-in state.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using TMPro;

public partial class GameServicesManager : MonoBehaviour
{
	public delegate void GameServiceManagerEvent();

	private static GameServicesManager mInstance;

	private bool loginGameServiceButtonWasClicked;

	public GameObject loginGameServiceButton;

	public GameObject leaderboardButton;

	public GameObject achievementButton;

	private GameServicesProxy gameServiceProxy;

	private bool isSignedInToGameService;

	public event GameServiceManagerEvent OnSignInSucceededEvent;

	public event GameServiceManagerEvent OnSignInFailedEvent;

	public event GameServiceManagerEvent OnSignedOutEvent;

	public event GameServiceManagerEvent OnScoreSubmittedEvent;

	public event GameServiceManagerEvent OnAchievementUpdatedEvent;


	private void Start()
	{
		mInstance = this;
		// The handlers keep isSignedInToGameService in step with the proxy; no handler is added
		// for achievement updates.
		gameServiceProxy.OnSignInSucceededEvent += OnSignInSucceeded;
		gameServiceProxy.OnSignInFailedEvent += OnSignInFailed;
		gameServiceProxy.OnSignedOutEvent += OnSignedOut;
		gameServiceProxy.OnScoreSubmittedEvent += OnScoreSubmitted;
		// The state at start is taken at once, since no event may come for a session already
		// signed in.
		if (gameServiceProxy.IsSignedIn())
		{
			OnSignInSucceeded();
		}
		else
		{
			OnSignedOut();
		}
		// All three buttons end hidden until UpdateButtons runs; each field must be assigned, or
		// SetActive throws.
		ReleaseButtons();
	}

	public bool IsSignedIn()
	{
		// Both the flag set by the events and the proxy must agree, so a sign-out the manager has
		// not heard of still reads false.
		if (isSignedInToGameService)
		{
			return gameServiceProxy.IsSignedIn();
		}
		return false;
	}

	public bool IsAvailable()
	{
		// The exact type is compared, so only the fallback set in Awake counts as no service.
		return gameServiceProxy.GetType() != typeof(EmptyGameServicesProxy);
	}

	public void ReleaseButtons()
	{
		loginGameServiceButton.SetActive(false);
		leaderboardButton.SetActive(false);
		achievementButton.SetActive(false);
	}

	private void OnDestroy()
	{
	}

	private void OnSignInSucceeded()
	{
		// The flag is set before the event is raised, so listeners already see the signed-in
		// state.
		isSignedInToGameService = true;
		if (this.OnSignInSucceededEvent != null)
		{
			this.OnSignInSucceededEvent();
		}
	}

	private void OnLevelWasLoaded(int level)
	{
	}

	public void OnDisable()
	{
	}

	public void UpdateButtons()
	{
		// The login button is shown only while signed out, the other two only while signed in.
		loginGameServiceButton.SetActive(!IsSignedIn());
		leaderboardButton.SetActive(IsSignedIn());
		achievementButton.SetActive(IsSignedIn());
	}

	public void OnEnable()
	{
	}

	private void OnSignInFailed()
	{
		if (this.OnSignInFailedEvent != null)
		{
			this.OnSignInFailedEvent();
		}
	}

	private void OnSignedOut()
	{
		isSignedInToGameService = false;
		if (this.OnSignedOutEvent != null)
		{
			this.OnSignedOutEvent();
		}
	}

	private void OnGamesLoaded()
	{
	}

	public static GameServicesManager GetInstance()
	{
		if (mInstance == null)
		{
			// The new component's Awake sets mInstance, so later calls return it.
			return new GameObject("GameServicesManager").AddComponent<GameServicesManager>();
		}
		return mInstance;
	}

	private void OnLeaderboardScoresLoaded()
	{
	}

	private void OnScoreSubmitted()
	{
	}

	private void OnLeaderboardMetadataLoaded()
	{
	}

	private void OnAchievementsLoaded()
	{
	}

	private void OnAchievementUpdated()
	{
	}

	public void SubmitScore(int score)
	{
		SubmitScore(score, GPGSIds.leaderboard_high_score);
	}

	public void PromptToLoginOnceToSubmitScore()
	{
		if (!IsSignedIn())
		{
			// The key survives across runs, so the sign-in prompt is made at most once, whether or
			// not that sign-in succeeds.
			if (PlayerPrefs.HasKey(KEY_DID_PROMPT_TO_LOGIN_ONCE))
			{
				return;
			}
			OnLoginButtonClicked();
			PlayerPrefs.SetInt(KEY_DID_PROMPT_TO_LOGIN_ONCE, 1);
		}
	}

	public void SubmitScore(int score, string leaderboardId)
	{
		// The prompt comes before the submit, so a first unsigned submit also starts sign-in.
		PromptToLoginOnceToSubmitScore();
		if (gameServiceProxy != null)
		{
			gameServiceProxy.SubmitScore(score, leaderboardId);
		}
		// The counter rises on every submit; the code below runs only when it is at least 7 and a
		// multiple of 11, so attempts 11, 22, 33 go on and attempt 10 returns.
		if (++SessionController.attemptSubmitScoreNum < 7 || SessionController.attemptSubmitScoreNum % 11 != 0)
		{
			return;
		}
		bool isUnlistedGame = false;
		// isUnlistedGame is set when the current AppManager.GameID is not in this list. Listed IDs get the
		// leaderboard hint; all others get the privacy confirmation instead.
		if (!new[]
		{
			"APP12_V2", "APP13_V2", "APP14_V2", "APP15_V2", "APP16_V2", "APP18_V2", "APP19_V2", "APP201_V2", "APP203_V2", "APP204_V2",
			"APP205_V2", "APP206_V2", "APP208_V2", "APP209_V2", "APP210_V2", "APP211_V2", "APP212_V2", "APP213_V2", "APP215_V2", "APP216_V2",
			"APP217_V2", "APP218_V2", "APP219_V2", "APP220_V2", "APP221_V2", "APP225_V2", "APP226_V2", "APP227_V2", "APP118_V2", "APP161_V2",
			"APP1411_V2", "APP101_V2", "APP103_V2", "APP104_V2", "APP105_V2", "APP106_V2", "APP108_V2", "APP109_V2", "APP110_V2", "APP204",
			"APP205", "APP206", "APP208", "APP209", "APP210", "APP211", "APP212", "APP213", "APP215", "APP216",
			"APP217", "APP218", "APP219", "APP220", "APP221", "APP225", "APP226", "APP227", "APP1310", "APP1311",
			"APP1312", "APP1314", "APP1315", "APP1316", "APP1317", "APP1318", "APP1320", "APP1322", "APP1323", "APP1324",
			"APP1325", "APP1326", "APP1327"
		}.Contains(AppManager.GameID))
		{
			isUnlistedGame = true;
		}
		if (!isUnlistedGame)
		{
			// The back handler is pushed even when no PopupManager exists; PopupBackPressed checks
			// for that itself.
			PopupManager.Instance?.OpenTutorialPopup(DataManager.Instance.Language.Get("INSTRUCTION_HINT_LEADERBOARD"), UnityEngine.Object.FindObjectOfType<SessionController>().transform, "InstructionHint");
			BackPressedManager.Push(BackPressedManager.Type.None, PopupBackPressed, 4);
		}
		else
		{
			// Needs a SessionController in the scene, or FindObjectOfType returns null and the
			// call throws.
			UnityEngine.Object.FindObjectOfType<SessionController>().ClickPrivacyOkEvent();
		}
	}

	public void UnlockAchievement(string achievementId)
	{
		gameServiceProxy.UnlockAchievement(achievementId);
	}

	public void SubmiAchievement(int score)
	{
	}

	public void OnLoginButtonClicked()
	{
		// Success or failure comes back later through the proxy events subscribed in Start.
		gameServiceProxy.SignIn();
	}

	public void OnLogoutButtonClicked()
	{
		gameServiceProxy.SignOut();
	}

	public void OnLeaderboardButtonClicked()
	{
		gameServiceProxy.ShowLeaderboard();
	}

	public void OnAchievementButtonClicked()
	{
		gameServiceProxy.ShowAchievement();
	}
}
