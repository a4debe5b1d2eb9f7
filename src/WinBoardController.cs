/*
 * Runs the level-complete board. Awake hides it at zero scale and records the main camera's
 * position. Show turns on the particles, saves level progress, resets the camera and builds a
 * DOTween sequence that moves the board and zooms the camera, then shows an interstitial and
 * either returns to the title screen or marks the ad controller to preload. Hide shrinks the
 * board, then turns off the particles and the board.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using static GenericButton;

public class WinBoardController : ScreenController
{
	public GameScreenController gameScreenController;
	private Vector3 cameraOriginalPosition;
	public Camera activeCamera;
	private ParticleSystem particle;
	// The camera's holder, set to the zoom's start when the board shows.
	public GameObject camerator;
	public bool isOnDialog;
	public bool isAdjusting;

	// Set while a tutorial level is played.
	public static bool IsTutorialLevel;

	public static bool IsLastLevel
	{
		// With a level count of 100, index 99 gives 100 >= 100, so it counts as the last level.
		get { return MenuManager.getSelectedLevel() + 1 >= MenuManager.getLevelCount(); }
	}

	// The camera in use: the first enabled one, else the main camera.
	private Camera getActiveCamera()
	{
		foreach (Camera camera in FindObjectsOfType<Camera>())
		{
			if (camera.enabled)
				return camera;
		}
		return Camera.main;
	}

	// The camera starts its zoom from where it was when the board woke.
	private void OnBoardShow()
	{
		Camera.main.transform.localPosition = cameraOriginalPosition;
	}

	public override void Start()
	{
		base.Start();
		activeCamera = getActiveCamera();
	}
	
	public override void Awake()
	{
		base.Awake();
		// The board's grandparent must have a child with this name, or GetComponent is called on
		// null.
		particle = transform.parent.transform.parent.Find("Level Completed Particles").GetComponent<ParticleSystem>();
		// ShowWithoutTween restores full scale.
		transform.localScale = Vector3.zero;
		// Recorded before any tween moves the camera, so OnBoardShow can put it back.
		cameraOriginalPosition = Camera.main.transform.localPosition;
	}
	
	public void Hide()
	{
		Sequence sequence = DOTween.Sequence();

		sequence.Join(transform.DOLocalMove(new Vector3(0, 0f, 0), 0.09f));

		// Scale and rotation start at 0.1s, after the 0.09s move, so the callbacks run at about
		// 0.11s.
		sequence.Insert(0.1f, transform.DOScale(new Vector3(0, 0, 0), 0.01f));
		sequence.Insert(0.1f, transform.DOLocalRotate(new Vector3(0f, 0f, 0f), 0.01f));

		sequence.AppendCallback(delegate ()
		{
			particle.gameObject.SetActive(false);
		});

		sequence.AppendCallback(() => gameObject.SetActive(false));

		sequence.Play();

	}
	
	public void Show()
	{
		// isOnDialog is set only at the end of Show's sequence and never cleared here, so later
		// calls do nothing.
		if (isOnDialog)
			return;
		
		isAdjusting = true;
		particle.gameObject.SetActive(true);
		
		Animator animator = gameObject.GetComponentInParent<Animator>();
		animator.enabled = false;
		
		gameObject.SetActive(true);
		
		Sequence sequence = DOTween.Sequence();


		Debug.Log("Transform now at: " + transform.position);
		//Show Level Board
		if (WinBoardController.IsTutorialLevel)
		{
			int maxTutorialLevelIndex = PlayerDataManager.getData(PlayerDataManager.MAX_TUTORIAL_LEVEL);
			// Progress only rises: replaying index 2 with a stored 5 keeps 5.
			if (maxTutorialLevelIndex < MenuManager.getSelectedLevel() + 1)
			{
				PlayerDataManager.setData(PlayerDataManager.MAX_TUTORIAL_LEVEL, MenuManager.getSelectedLevel() + 1);
			}
		}
		else
		{
			int maxLevelIndex = PlayerDataManager.getData(PlayerDataManager.MAX_LEVEL);
			if (maxLevelIndex < MenuManager.getSelectedLevel() + 1)
			{
				PlayerDataManager.setData(PlayerDataManager.MAX_LEVEL, MenuManager.getSelectedLevel() + 1);
			}
		}
		
		OnBoardShow();
		
		//camera zoom action
		//camera rotate
		sequence.Insert(0, transform.DOLocalRotate(new Vector3(0, 0, 0), 0.09f));
		sequence.Join(transform.DOLocalMove(new Vector3(0f, 0, 0f), 0.09f));
		camerator.transform.localPosition = new Vector3(-23, -21, -11);
		
		// The camera rotation ends at about 1.80s, the longest tween, so the appended intervals
		// put the ad callback at about 3.30s and the final callbacks at about 3.80s.
		sequence.Insert(0.5564054f, Camera.main.transform.DOLocalRotate(new Vector3(-13, -180, 0), 1.2468504f));
		sequence.Insert(0.5f, transform.DOLocalMoveZ(9.21818f, 0.58111f));
		//camera z position action
		sequence.Insert(0.5f, Camera.main.transform.DOLocalMoveZ(-3.7f, 0.58111f));
		
		sequence.AppendInterval(0.5f);
		
		sequence.AppendInterval(1f);
		sequence.AppendCallback(delegate()
			{
				MenuManager.GetComponent<AdmobAdsManager>().interstitialAdsController.ShowInterstitialsIfProductInstalled();
			});
		
		sequence.AppendInterval(0.5f);
		
		if (WinBoardController.IsLastLevel)
		{
			sequence.AppendCallback(delegate()
				{ LoadingScreen.GoToTitleScreen(); });
		}
		else
		{
			// Readiness is checked when Show runs, not when the callback fires; the cast needs the
			// controller to be an AppLovinAdsManager.
			if (MenuManager.GetComponent<AdmobAdsManager>().interstitialAdsController.IsReady())
				sequence.AppendCallback(delegate()
					{
						((AppLovinAdsManager) MenuManager.GetComponent<AdmobAdsManager>().interstitialAdsController)
							.preloadAgain = true;
					});
		}
		
		// isAdjusting stays true for the whole sequence.
		sequence.AppendCallback(() => isAdjusting = false);
		sequence.AppendCallback(() => isOnDialog = true);
	}

	public void ShowWithoutTween()
	{
		particle.gameObject.SetActive(true);
		gameObject.SetActive(true);
		// Skips progress saving and camera moves.
		transform.localScale = Vector3.one;
	}
	
	/** Handle a button click from other class */
	public override void HandleButtonClick(GenericButton button)
	{
		switch (button.buttonType)
		{
			case Type.OK_BUTTON:
				LoadingScreen.GoToTitleScreen(); 
				break;
		}
	}
}
