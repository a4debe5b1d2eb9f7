/*
 * Runs the in-race screen. It pauses play by stopping Unity's time scale and audio and clearing
 * the driver's steering and lean, and it resumes by restoring both. Awake gathers the names of
 * active objects that carry a StartedEvent. OnMonoStartedEvent crosses each name off, and the
 * first Pause comes when the list empties, or at once if the list was empty from the start. A race
 * ends through GameOverWin, which stops play, or GameOverLost, which deactivates the driver and
 * shows the lost dialog. Both end dialogs are added as components on the end-game prefab and
 * passed to ViewManager as pop-ups.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class GameScreenController : ScreenController
{
	private YesNoDialogController yesNoDialogController;

	/// <summary>
	/// Static cache filled on first use by PositionGameObject and shared by every instance of this
	/// screen.
	/// </summary>
	static Camera mainCamera;


	public GGUIButton unpauseButton;

	public int bestScore = 0;
	public int numOfEnemiesKilled=0;
	public static int numberOfWins = 0;
	private static int mNumberOfLoses = 0;

	public GameObject gameOverScreen;	
	public GameObject gameOverText;		
	public GameObject pausedText;	

	public static GameScreenController instance;

	public HealthBar distanceBar;

    public AudioClip highScoreSound;

	LostLevelDialogController lostLevelDialogController;
	EndLevelDialogController endLevelDialogController;

	/// <summary>
	/// Holds one entry per object still expected to report its start. Objects with the same name
	/// each add an entry, and each report removes one.
	/// </summary>
	ArrayList monoStartedEventObjectNamesToWaitFor;

    TutorialDialogsController tutorialDialogController;

    OptionsDialogController optionsDialogController;

    public GameObject loadingMessage;

	// Car-game state that pausing and the end of the race act on
	public Driver driver = new Driver();
	public Drive drive = new Drive();
	public bool manatz_AI;
	public bool fingerGasHeld;
	public bool paused;
	public Image background;
	public GameObject GAMEPLAY_END_GAME_PREFAB;
	public Transform iPhoneTransform;
	public Transform iPadTransform;

	[Serializable]
	public class Driver
	{
		public bool gasGone;
		public float rotationRotate;
		public bool DriverLean;
		public bool DriverFront;
		public bool GameIsOver;

		/// <summary>
		/// Takes the driver out of the race: no gas, no steering, no lean.
		/// </summary>
		public void deactivateDriver()
		{
			gasGone = true;
			rotationRotate = 0;
			DriverLean = false;
			DriverFront = false;
		}
	}

	[Serializable]
	public class Drive
	{
		public float currentRotate;
	}


	private float lastBannerAdDIsplayTime = -100000;

	public int numberOfLoses = 0;

	// Use this for initialization
	public override void Start()
	{
		base.Start();
	}


	public override void AdjustPositions() {
        base.AdjustPositions();
		// The children of pausedText are detached first so that the move and rescale below apply
		// only to pausedText. They are then re-attached with unit scale.
		ArrayList children = new ArrayList();
		{
			int numberOfChildren = pausedText.transform.childCount;
			for(int childIndex = 0; childIndex < numberOfChildren; ++childIndex) {
				children.Add(pausedText.transform.GetChild(childIndex).gameObject);
			}

			foreach (GameObject child in children) {
				child.transform.parent = null;
			}

			Transform transformToUse = (DeviceDetection.isiPhone() ? iPhoneTransform : iPadTransform);
			// The reference height comes from the z size of its renderer bounds, and the text
			// height from the y size. For example, a reference height of 10 and a text height of 2
			// put the text at reference y + 6.025 - 1 = y + 5.025.
			float heightOfOriginal = GGUtil.GetRenderer(transformToUse.gameObject).bounds.size.z;
			float heightOfPausedText = GGUtil.GetRenderer(pausedText).bounds.size.y;
			pausedText.transform.position = new Vector3(transformToUse.position.x, transformToUse.position.y + (heightOfOriginal * 0.6025f) - (heightOfPausedText / 2.0f), transformToUse.position.z);
			pausedText.transform.localScale = transformToUse.localScale;

			foreach (GameObject child in children) {
				child.transform.parent = pausedText.transform;
				child.transform.localScale = Vector3.one;
			}
			// Puts the unpause button about 2% across and 97% up the camera view.
			PositionGameObject(unpauseButton.gameObject, 0.019636f, 0.97f);
		}
	}

	public void QuitCalledFromOptionDialog()
	{
        // Exit to main menu from the options dialog
        OnExitButtonClicked();
	}


	public void YesNoDialogClosed()
	{
        // GameUnpause only resumes time when no tutorial is open. The pop-up is removed and
        // forgotten either way.
        GameUnpause();
		ViewManager.instance.removePopUp(yesNoDialogController);
		yesNoDialogController = null;

	}

	public void OnMonoStartedEvent(GameObject myGameObject) {
		// Once the list is empty every later report returns here, so the Pause below fires only
		// once, when the last entry is removed.
		if (!monoStartedEventObjectNamesToWaitFor.Contains(myGameObject.name))
			return;
		monoStartedEventObjectNamesToWaitFor.Remove(myGameObject.name);
		if (monoStartedEventObjectNamesToWaitFor.Count <= 0) {
			OnMonoAllObjectWaitingHadBeenStarted(myGameObject);
		}
	}

	public void OnMonoAllObjectWaitingHadBeenStarted(GameObject myGameObject) {
		Pause();
	}

	// Use this for initialization
	public override void Awake()
	{
		base.Awake();


		// Collects names of the active objects that carry a StartedEvent, as only those start; if
		// none exist, the game pauses immediately.
		monoStartedEventObjectNamesToWaitFor = new ArrayList();
		GameObject[] allGameObjects = Resources.FindObjectsOfTypeAll<GameObject>();
		StartedEvent[] allStartedEventBehaviours = FindObjectsOfType<StartedEvent>();
		// Keeps only the objects that appear in both searches. The break stops an object that
		// carries several StartedEvent components from being added more than once.
		foreach(GameObject currentMonoGameObject in allGameObjects) {
			foreach(StartedEvent currentStartedEventBehaviour in allStartedEventBehaviours) {
				if (currentMonoGameObject == currentStartedEventBehaviour.gameObject) {
					monoStartedEventObjectNamesToWaitFor.Add(currentMonoGameObject.name);
					break;
				}
			}
		}

		if (monoStartedEventObjectNamesToWaitFor.Count <= 0) {
			Pause();
		}
    }

    public void ShowTutorial(string sectionName)
    {
       // The tutorial gets a fresh object holding a plain ScreenController and a
       // TutorialDialogsController. Keeping the reference makes GamePause and GameUnpause leave
       // the time scale alone while it is set.
       GameObject tutorialDialogControllerGameObject = new GameObject();
       tutorialDialogControllerGameObject.name = "TutorialDialogController";
       tutorialDialogControllerGameObject.transform.localPosition = Vector3.zero;
       tutorialDialogControllerGameObject.AddComponent<ScreenController>();
       tutorialDialogController = tutorialDialogControllerGameObject.AddComponent<TutorialDialogsController>();
       tutorialDialogController.sectionName = sectionName;

       Pause();
       // See onDialogClosed in TutorialDialogController to see how the tutorial is cancelled
    }

    public void ShowOneTimeOnlyTutorial(string sectionName)
    {
        ShowTutorial(sectionName);
    }

	void OnDisable()
	{
        
	}

	void GamePause()
	{
		// Gas and garage nitro are always cut, but time only stops when no tutorial is open.
		driver.gasGone = true;

		GarageScreenController.GarageNitroOn(false);

        if (tutorialDialogController == null)
        {
		    Pause();
        }
	}

	void GameUnpause()
	{
		manatz_AI = true;
		// UpdateButton reads the time scale before any Unpause. So while a tutorial blocks
		// Unpause, the button stays visible whenever time is stopped.
		UpdateButton();

		if (tutorialDialogController == null) 
		{
			Unpause();
		}
	}


	void OnDestroy()
	{

	}

	void GameInitialize()
	{       
    }


	
	// Update is called once per frame
	public override void Update()
	{
		base.Update();

		if (background != null)
			background.color = new Color(1, 1, 1, DataStore.backgroundAlpha);

		{
			// Scans the children of ShipDraggableScene from the last one down to index 1 and stops
			// at the first that holds a CoinBehaviour. Child 0 is never checked: with 4 children
			// it looks at 3, 2 and then 1.
			GameObject scene = GameObject.Find("ShipDraggableScene");
			if (scene != null) {
				bool shouldUpdateExtraCoins = false;
				int extraCoinCounter = scene.transform.childCount;
				while(extraCoinCounter > 1) {
					--extraCoinCounter;
					GameObject extraCoin = scene.transform.GetChild(extraCoinCounter).gameObject;
					CoinBehaviour extraCoinBehaviour = extraCoin.GetComponentInChildren<CoinBehaviour>();
					if (extraCoinBehaviour != null) {
						shouldUpdateExtraCoins = true;
						break;
					}
				}
			}
		}

		// Any of these three keys sets PlayerData.tutorial to -1.
		if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow) ||  Input.GetKeyDown(KeyCode.F1)) {
			PlayerData.tutorial = -1;
		}
	}


	public override void HandleButtonClick(GenericButton button) {
		base.HandleButtonClick(button);

		Debug.Log("Trace, GameScreenController.HandleButtonClicked buttonName = " + button.name);
		// Buttons are told apart only by GameObject name. Any other name gets only the base
		// handling.
		if (button != null) {
			// Prepare so have better understanding of what we clicked
			if (button.name == "ExitButton") {
				OnExitButtonClicked();
			}
			else if (button.name == "UnpauseButton") {
				OnUnpauseButtonClicked();
			}
		}
	}

	public void OnAdColonyVideoFinished(bool isFinished) {

		// In the Game no matter what we always unpause as we exited the AD from somewhere inside
		Unpause();

		if (isFinished) {
			// Money is doubled only when the video played to the end, for example 150 becomes 300.
			PlayerData.money *= 2;
		}
	}

	// Captures option when quitting the game from the settings->options button
	void OnExitButtonClicked() {

			// Print status message
			CodaHandler.GetInstance().PrintMessageToCoda("Dialog: QUITTING GAME!", TerminalLogMessageType.INFO_MESSAGE);

			if (ViewManager.instance != null) {
				ViewManager.instance.GoToMainMenu();
			}
	}

	void OnUnpauseButtonClicked() {
		Unpause();

		// Unpauses first, then calls unEnableAllUi(false) on the shared UI.
		GGBaseUI.instance.unEnableAllUi (false);
	}
	public void Pause() {

		// Steering, lean and held gas are cleared along with time and audio, so a resume starts
		// from a neutral driver.
		drive.currentRotate = 0;
		driver.rotationRotate = 0;
		driver.DriverLean = false;
		driver.DriverFront = false;

		// A time scale of 0 freezes scaled time, including WaitForSeconds, until Unpause sets it
		// back to 1.
		Time.timeScale= 0.0f;
		AudioListener.pause = true;
		fingerGasHeld = false;

		unpauseButton.gameObject.SetActive(true);
	

		if (pausedText)
			pausedText.SetActive(true);
	}

	/// <summary>
	/// Hides what Pause shows: the unpause button and pausedText.
	/// </summary>
	public void Unpause() {
		Time.timeScale= 1.0f;
		AudioListener.pause = false;
		paused = false;
		unpauseButton.gameObject.SetActive(false);

		if (pausedText)
			pausedText.SetActive(false);
	}

	/// <summary>
	/// The unpause button is shown while time is stopped.
	/// </summary>
	public void UpdateButton() {
		unpauseButton.gameObject.SetActive(Time.timeScale == 0.0f);
	}

	/// <summary>
	/// Places an object at a fraction of the main camera's view (0,0 bottom left; 1,1 top right), keeping its depth.
	/// </summary>
	public void PositionGameObject(GameObject gameObjectToPosition, float x, float y) {
		// Assumes an orthographic main camera, whose orthographicSize is half the view height. If
		// no main camera exists, nothing moves.
		if (mainCamera == null)
			mainCamera = Camera.main;
		if (mainCamera == null)
			return;

		float halfHeight = mainCamera.orthographicSize;
		float halfWidth = halfHeight * mainCamera.aspect;
		Vector3 center = mainCamera.transform.position;
		// Example with size 5 and aspect 1.6: halfWidth is 8, so x 0.019636 lands at about
		// center.x - 7.69 and y 0.97 at center.y + 4.7.
		gameObjectToPosition.transform.position = new Vector3(center.x + (x * 2.0f - 1.0f) * halfWidth, center.y + (y * 2.0f - 1.0f) * halfHeight, gameObjectToPosition.transform.position.z);
	}


	void BossDefeat() {
		Debug.Log("Trace: BossDefeat");
		GGBaseUI.instance.unEnableAllUi (false);

		// Clears the UI and pauses, then sets SymManager.passEvents to false.
		Pause();

		SymManager.passEvents = false;
	}


	void GameStart() {

		Debug.Log("Trace: GameStart started");

		// Pause then sets the scale to 0, so the game starts fully stopped.
		Time.timeScale= 0.001f;
		AudioListener.pause = true;

	   numOfEnemiesKilled = 0;

		Pause();

		Debug.Log("Trace: GameStart started2");

		Debug.Log("Trace: GameStart started3");

		Debug.Log("Trace: GameStart finished");
	}

	public void HideKeypadButtons()
	{
		// While the options dialog has a name field, the call only selects that field and
		// recolours nothing.
		if (optionsDialogController != null && optionsDialogController.playerNameFeild != null)
		{
			optionsDialogController.playerNameFeild.GetComponent<TextField>().SelectTextFieldManualy();
			return;
		}

		System.Text.RegularExpressions.Regex nonAlphanumericRegex = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");

		ISet<string> buttonNames = new HashSet<string>();

		GameObject keypadsScene = GameObject.Find("KeypadsScene");
		if (keypadsScene != null) {
			// GetComponentsInChildren returns keypadsScene's own transform plus its active
			// descendants.
			Transform[] transforms = keypadsScene.GetComponentsInChildren<Transform>();
			foreach(Transform currentTransform in transforms) {
				GameObject currentGameObject = currentTransform.gameObject;
				Button buttonComponent = currentGameObject.GetComponent<Button>();
				if (buttonComponent != null) {
					UnityEngine.UI.Text buttonText = buttonComponent.GetComponentInChildren<UnityEngine.UI.Text>();
					if (buttonText != null) {
						// Strips everything but ASCII letters and digits from a button's label to
						// form the key, so the labels "A!" and "A" share one colour.
						string buttonName = nonAlphanumericRegex.Replace(buttonText.text, "");
						buttonNames.Add(buttonName);
						Debug.LogError("Tester for keypad button name " + buttonComponent.GetInstanceID() + " = " + buttonName);
						if (DataStore.keypadColorsDictionary == null) {
							DataStore.keypadColorsDictionary = new Dictionary<string, float>();
						}
						float hueToUse;
						// A label's first sighting stores a random hue between 0 and 1. Later
						// calls reuse that stored hue, so a label keeps the same colour across
						// calls.
						if (DataStore.keypadColorsDictionary.TryGetValue(buttonName, out hueToUse)) {
							Debug.LogError("Tester was already in dictionary");
						}
						else {
							hueToUse = UnityEngine.Random.value;
							DataStore.keypadColorsDictionary.Add(buttonName, hueToUse);
						}

						// Only the hue changes: the image's own saturation and value are kept.
						Color.RGBToHSV(currentGameObject.GetComponentInChildren<Image>().color, out float hue, out float saturation, out float value);
						Color newColor = Color.HSVToRGB(hueToUse, saturation, value);
						currentGameObject.GetComponentInChildren<Image>().color = newColor;
					}
				}
			}
		}
	}

	public void GameOverWin() {
		Debug.Log("Trace, GameOverWin: Starting method");

		// A win also counts as one more enemy killed.
		numOfEnemiesKilled++;

		HideKeypadButtons();
		
		// Recolours the keypad, flags the game as over, pauses, and stops SymManager from passing
		// events.
		driver.GameIsOver = true;
		
		Pause();

		SymManager.passEvents = false;

		Debug.Log("Trace, GameOverWin: ending method");
	}

	public void GameOverLost() {
		GarageScreenController.GarageNitroOn(false);
		// Cuts nitro and takes the driver out of the race before the lost dialog is shown.
		driver.deactivateDriver();

		ShowGameLostScreen();
	}

	public void OnGameWinScreenClosed() {
		// First remove this popup, rest is same as moving to the next level
		ViewManager.instance.removePopUp(endLevelDialogController);
		// Clearing the reference lets ShowGameWinScreen add a new dialog later. The switch to the
		// won screen then follows.
		endLevelDialogController = null;

			ViewManager.instance.SwitchToController(ViewManager.instance.gameWonScreenControllerGO);
	}

	public void ShowGameWinScreen() {
		// While a win dialog exists, repeated calls do nothing.
		if (endLevelDialogController == null) {

			string roundedScore = "";
			int length = roundedScore.Length;
			// Pads the string with leading zeros to six characters; starting from empty it becomes
			// "000000".
			for(int index = 0; index < (6 - length); ++index) {
				roundedScore = "0" + roundedScore;
			}

			// In this case we won the race so first part of dialog needs to align to that
			endLevelDialogController = GAMEPLAY_END_GAME_PREFAB.AddComponent<EndLevelDialogController>();
			endLevelDialogController.explanationText = "";
			// Only toggle the coins gained image, the multiple of that amount is defaulted in the prefab at 1x
			endLevelDialogController.showCoinsBonus = true;

			// Closing the dialog calls OnGameWinScreenClosed, which removes the pop-up and moves
			// to the won screen.
			endLevelDialogController.onComplete = OnGameWinScreenClosed;
			ViewManager.instance.addPopUp(endLevelDialogController);
		}
	}

	public void ShowGameLostScreen() {
		// This private reference is never cleared anywhere in the class, so only the first call
		// adds a lost dialog.
		if (lostLevelDialogController == null) {
			string roundedScore = "";
			int length = roundedScore.Length;
			for(int index = 0; index < (6 - length); ++index) {
				roundedScore = "0" + roundedScore;
			}

			lostLevelDialogController = GAMEPLAY_END_GAME_PREFAB.AddComponent<LostLevelDialogController>();
			// In this case we lost the race so first part of dialog needs to align to that
			lostLevelDialogController.explanationText = "";

			ViewManager.instance.addPopUp(lostLevelDialogController);
		}
	}

	public void ShowLostLevelDialogAfterDelay() {
		ShowGameLostScreen();
	}
}
