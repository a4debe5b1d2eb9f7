/*
 * Base screen: Show and Hide scale the transform between the scale captured in Awake and zero
 * instead of deactivating the object. Pausing sets Time.timeScale to 0 and remembers the earlier
 * value for unpausing. canInputFromUser is kept equal to "showing and not paused" by Start, Show,
 * PauseGamePlay and UnpauseGamePlay.
 */
using UnityEngine;

/// <summary>
/// Base of the game's screens: shows and hides the screen, pauses play, and links a screen to the
/// screen it was opened from (mPrevScreenController) and the one it opened (mNextScreenController).
/// </summary>
public class ScreenController : IButtonHandler
{
	public GameObject gamePlayScreenControllerGO;

	public GameObject mBehind;

	public GameObject mTransitioningObject;

	public GenericButton mBackButton;

	public ScreenController mPrevScreenController;

	public ScreenController mNextScreenController;

	public bool isShowing = true;

	public bool isInGame;

	public bool isPaused;

	public bool canInputFromUser = true;

	public string gdprChoice;

	protected Vector3 mShownScale = Vector3.one;

	private float mTimeScaleBeforePause = 1f;

	/// <summary>
	/// True when a screen of the given type is in the scene.
	/// </summary>
	public static bool Is(System.Type type)
	{
		// Counts only active objects, since FindObjectsOfType skips inactive ones, and each call
		// scans the scene.
		return Object.FindObjectsOfType(type).Length > 0;
	}

	public virtual void Awake()
	{
		mShownScale = transform.localScale;
	}

	public virtual void Start()
	{
		canInputFromUser = isShowing && !isPaused;
	}

	public virtual void Update()
	{
	}

	public virtual void AdjustPositions()
	{
	}

	public virtual void Show()
	{
		Show(true, true);
	}

	public virtual void Hide()
	{
		Show(false, false);
	}

	public virtual void Show(bool shouldShow, bool shouldAdjustPosition = true)
	{
		isShowing = shouldShow;
		transform.localScale = shouldShow ? mShownScale : Vector3.zero;
		canInputFromUser = shouldShow && !isPaused;
		if (shouldShow && shouldAdjustPosition)
			AdjustPositions();
	}

	public void FadeOut()
	{
		Hide();
	}

	public void PauseGamePlay()
	{
		// A second pause returns here so mTimeScaleBeforePause is not overwritten with 0, and
		// unpausing still restores the earlier speed.
		if (isPaused)
			return;
		isPaused = true;
		canInputFromUser = false;
		mTimeScaleBeforePause = Time.timeScale;
		Time.timeScale = 0f;
	}

	public void UnpauseGamePlay()
	{
		if (!isPaused)
			return;
		isPaused = false;
		canInputFromUser = isShowing;
		// For example, a timeScale of 0.5 before pausing comes back as 0.5, not 1.
		Time.timeScale = mTimeScaleBeforePause;
	}

	public void SaveUserData(int slot)
	{
		// The key is ScreenData followed by the slot, for example ScreenData2, and it holds the
		// screen object's name; it is written to disk at once.
		PlayerPrefs.SetString("ScreenData" + slot, name);
		PlayerPrefs.Save();
	}

	public virtual void OnGDPRChanged(string choice)
	{
		gdprChoice = choice;
	}

	public virtual void OnApplicationFocus(bool focusStatus)
	{
	}

	public virtual void OnApplicationPause(bool pauseStatus)
	{
	}

	public virtual bool HandleTabbingLeft(GenericButton button)
	{
		return false;
	}

	public virtual bool HandleTabbingRight(GenericButton button)
	{
		return false;
	}

	public virtual bool HandleTabbingUp(GenericButton button)
	{
		return false;
	}

	public virtual bool HandleTabbingDown(GenericButton button)
	{
		return false;
	}
}
