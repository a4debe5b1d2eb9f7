/*
 * Level-select screen controller that overrides ScreenController's lifecycle, show/hide,
 * button-click and update hooks. It adds handlers for the stage, back-to-stage-select and continue
 * buttons, plus methods to show and hide a loading screen. ShowLevelSelectScreen returns null, and
 * every other method body is empty. The public fields reference the level and stage sections, the
 * snap scroll rect, the navigation buttons and the loader animation.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class HEXALevelSelectSceneController : ScreenController
{
	public override void Start()
	{
	}

	public void OnContinueFromLastButtonClicked()
	{
	}

	public void ShowLoadingScreen()
	{
	}

	public void HideLoadingScreen(float fadeDurationInSeconds)
	{
	}

	public void HideLoadingScreenAfterFadeOut(GameObject go)
	{
	}

	public override void OnApplicationFocus(bool focusStatus)
	{
	}

	public override void OnApplicationPause(bool pauseStatus)
	{
	}

	public void OnBackToStageSelectScreenButtonClicked()
	{
	}

	public void OnStageButtonClicked(string stageName)
	{
	}

	public void AfterStageButtonClicked()
	{
	}

	private IEnumerator ShowLevelSelectScreen()
	{
		// Returns null rather than an enumerator, so there are no coroutine steps for any caller
		// to run.
		return null;
	}

	public override void Awake()
	{
	}

	public override void AdjustPositions()
	{
	}

	public override void Hide()
	{
	}

	public void OnEnable()
	{
	}

	public override void Show()
	{
	}

	public void SaveYPosition()
	{
	}

	protected void onTweenCompleteCallBack()
	{
	}

	public void ShowWithoutTween()
	{
	}

	public override void HandleButtonClick(GenericButton button)
	{
	}

	public override void Update()
	{
	}

	public TitleScreenController screenController;

	public ScreenUIManager screenUIManager;

	/// <summary>
	/// Static, so the count is shared by every instance of this controller rather than kept per
	/// screen.
	/// </summary>
	private static int numberOfTimesThisScreenHasBeenVisited;

	public int pageCount;

	public GameObject nextButton;

	public GameObject prevButton;

	private GenericDialogController messageDialog;

	private YesNoDialogController yesNoDialogController;

	public bool hasV4VVideoFinishedPlayingPlaybackHandlerBeenAdded;

	/// <summary>
	/// Static, so other code can read or set it without holding an instance of this controller.
	/// </summary>
	public static bool isVideoPlaying;

	private float originalScrollYPos;

	private ScrollingPlane worldScrollingPanel;

	public int totalScore;

	public float lastScreenY;

	public GameObject levelSelectSection;

	public HEXASnapScrollRect levelSelectContent;

	public GameObject stageSelectSection;

	public bool ENABLE_STAGE_SELECT;

	public GameObject levelSelectScreenBackToStageSelectButton;

	public GameObject levelSelectScreenHomeButton;

	public GameObject continueFromLastButton;

	public GameObject loadingScreen;

	public UIAnimation loaderAnim;

	private int numberOfTimesShown;
}
