/*
 * Subclass of ScreenController that overrides its start, focus, pause, awake, layout, show, hide,
 * button-click and per-frame hooks. It also adds its own OnEnable, SaveYPosition, tween-callback
 * and non-tweened show methods. Public fields can be set from other scripts or in the Unity
 * inspector, while the private fields hold references and a saved scroll position for this board.
 */
using UnityEngine;

public class LevelSelectBoardController : ScreenController {
    public TitleScreenController screenController;
    public ScreenUIManager screenUIManager;
    /// <summary>
    /// Static, so one count starting at zero is shared by every instance and keeps its value across
    /// scene loads.
    /// </summary>
    private static int numberOfTimesThisScreenHasBeenVisited = 0;
    public int pageCount = 1;
    public GameObject nextButton;
    public GameObject prevButton;
    private SwipingPlane swipingPlane;
    private GenericDialogController messageDialog;
    private CountingText textFieldNumberOfCarrots;
    private YesNoDialogController yesNoDialogController;
    public bool hasV4VVideoFinishedPlayingPlaybackHandlerBeenAdded = false;
    /// <summary>
    /// Static and public, so any script can read or set this flag without holding a reference to a
    /// board.
    /// </summary>
    public static bool isVideoPlaying;
    private GameObject worldScrollingPanelTopBar;

    private GameObject[] levelButtons;
    private float originalScrollYPos;
    private GameObject headerText;
    private ScrollingPlane worldScrollingPanel;

    public int totalScore;
    public float lastScreenY = 0f;
    private int numberOfTimesShown;

    public override void Start () {}
    public override void OnApplicationFocus (bool focusStatus) {}
    public override void OnApplicationPause (bool pauseStatus) {}
    public override void Awake () {}
    public override void AdjustPositions () {}
    public override void Hide () {}
    public void OnEnable () {}
    public override void Show () {}
    public void SaveYPosition () {}
    protected void onTweenCompleteCallBack () {}
    public void ShowWithoutTween () {}
    public override void HandleButtonClick (GenericButton button) {}
    public override void Update () {}
}
