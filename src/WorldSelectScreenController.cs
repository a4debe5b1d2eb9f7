using System;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using TMPro;

/**
 * Controller for the world map screen container,
 * 
 * You can use this script to control actions on the world map screen.
 * For example, you can write a method to handle back button actions,
 * to play sound effects and to handle animations.
 */
public class WorldSelectScreenController : ScreenController
{
	private static WorldSelectScreenController mInstance;

	public GameObject cantPlayLevelDialog;

	// The screen's dialogs: 0 is the message dialog, 1 the yes/no dialog.
	public GameObject[] dialogs;

	/// <summary>
	/// Static, so the count lives across scene loads and sets which tip ShowMessageDialog picks.
	/// </summary>
	static int numberOfTimesThisScreenHasBeenVisited;
	public int pageCount =1;

	public bool hasV4VVideoFinishedPlayingPlaybackHandlerBeenAdded =false;
	public GameObject nextButton;
	public GameObject prevButton;

	public static bool isVideoPlaying=false;
	public static bool isMoreAppDialogOpen=false;

	private SwipingPlane swipingPlane;

	GenericDialogController messageDialog;
	CountingText textFieldNumberOfCarrots;
	YesNoDialogController yesNoDialogController;

	private GameObject worldScrollingPanelTopBar;
	private GameObject[] levelButtons;
	private float originalScrollYPos;
	private GameObject headerText;
	private ScrollingPlane worldScrollingPanel;
	private int activePageNumber;

	public void OnVideoStarted()
	{
		isVideoPlaying=true;
		hasV4VVideoFinishedPlayingPlaybackHandlerBeenAdded = false;
	}

	public void OnVideoFinished(bool adWasShown)
	{
		isVideoPlaying=false;

		if(adWasShown)
		{
			// A completed rewarded video always grants 3 carrots; a skipped one grants nothing.
			OnV4VCResult(true, "coins",3);
		}
		else
		{
			OnV4VCResult(false, "coins",3);
		}

	}

	private void OnV4VCResult(bool success, string name, int amount)
	{
		if (success)
		{
			if (amount > 0)
			{
				// The new total is saved before the dialog opens, so closing the app during the
				// dialog keeps the reward.
				int num_carrots = PlayerDataManager.getData(PlayerDataManager.NUMBER_OF_CARROTS) + amount;
				PlayerDataManager.setData(PlayerDataManager.NUMBER_OF_CARROTS, num_carrots);

				textFieldNumberOfCarrots.CountToTargetInt(num_carrots);
				
				GenericHelpers.ShowAlertDialog(LocalizationManager.GetTranslation("You get for free") +" "+ amount + " " + LocalizationManager.GetTranslation("Carrots"), gameObject, () => { CoinsEarnedDialogClosed(); }, null);
			}
		}
	}

	//hide watch to earn dialog and deny enter the next level
	public void CoinsEarnedDialogClosed()
	{


	}

	public void YesNoDialogClosed()
	{

	}

	public void PromptToWatchVideo()
	{
		

		if (MenuManager.GetComponent<AdmobAdsManager>()
			       .rewardedAdsController.IsReady())
		{
			yesNoDialogController.ShowFreeCoinOption(() =>
				{
					MenuManager.GetComponent<AdmobAdsManager>()
						.rewardedAdsController.ShowIfReadyRewardedAd();
				});
		}
		else
		{
			MenuManager.GetComponent<AdmobAdsManager>()
				.rewardedAdsController.PreloadRewardedAds();
		}

		

	}

	public void CantPlayLevelDialogClosed(int parameter) //here will start it the video
	{
		PromptToWatchVideo ();
	}

	public void ShowMessageDialog()
	{
		// Even visit counts show the carrots tip; odd multiples of 3 (3, 9, 15) show the hints
		// tip; every other visit shows nothing.
		if (numberOfTimesThisScreenHasBeenVisited % 2 == 0)
		{
			messageDialog.Show(LocalizationManager.GetTranslation("Free Carrots"), LocalizationManager.GetTranslation("Tap the blue button closest to the carrot icon to watch a video for free carrots."));

		}
		else if (numberOfTimesThisScreenHasBeenVisited % 3 == 0)
		{
			messageDialog.Show(LocalizationManager.GetTranslation("Hints and Shuffles"), LocalizationManager.GetTranslation("Tap the blue hint button to watch a video for 3 free hints."));
		}
		numberOfTimesThisScreenHasBeenVisited++;
	}

	public static WorldSelectScreenController Get()
	{
		return mInstance;
	}

	public override void Awake()
	{
		base.Awake();
		mInstance = this;
		swipingPlane = GetComponentInChildren<SwipingPlane>();
		
		messageDialog = dialogs[0].GetComponent<GenericDialogController>();
		textFieldNumberOfCarrots = transform.Find("Main Panel/Status Info/Sprite/Text")?.GetComponent<CountingText>();
		yesNoDialogController = dialogs[1].GetComponent<YesNoDialogController>();
	}
	

	public void OnMoreAppsOpened(string location)
	{
		isMoreAppDialogOpen = true;
	}

	public void OnMoreAppsDismissed(string location)
	{
		isMoreAppDialogOpen = false;
	}

	public void TurnOffMoreAppDialogOpenFlag()
	{
		isMoreAppDialogOpen = false;
	}


	
	public override void Start()
	{
		base.Start();

		// Looked up again here even though Awake already found it; the status text must exist, or
		// the listener line throws.
		textFieldNumberOfCarrots = transform.Find("Main Panel/Status Info/Sprite/Text")?.GetComponent<CountingText>();
		textFieldNumberOfCarrots.transform.parent.GetComponent<Button>().onClick.AddListener(() =>
		{
			GenericHelpers.ShowStoreDialog();
		});
				
		// The flag is cleared after the first display, so the skip dialog shows only once per
		// request.
		if (WorldScreenController.shouldShowSkipLevelDialog)
		{
			string skipReason = WorldScreenController.ShowBlockedLevelDialog();
			messageDialog.Show(LocalizationManager.GetTranslation("Skip Level"), skipReason);
			WorldScreenController.shouldShowSkipLevelDialog = false;
		}



		textFieldNumberOfCarrots.CountTo(PlayerDataManager.getData(PlayerDataManager.NUMBER_OF_CARROTS));
		
	}

	/**
	* Get a particular button.
	*/
	public GameObject GetLevelButton(int levelNumber)
	{
		// Maps are 50 levels each: level 73 gives Map2/Level24.
		GameObject button = transform.Find("World Scrolling Panel/Map"+(levelNumber/50+1)+"/Level Buttons/Level"+((levelNumber%50)+1)).gameObject;

		button.GetComponentInChildren<GenericButton>().buttonData["levelNumber"] = levelNumber;

		return button;
	}

	public void ShowLevelSelectSectionAds()
	{
		//Allow user onto important level select buttons.
		int numDone = PlayerDataManager.getData(PlayerDataManager.LEVELS_DONE);
		// If the user has not yet reached the last nr of level skipped ++
		int numSkipDone = PlayerDataManager.getData(MenuManager.PREF_KEY_LAST_LEVEL_SKIPPED);
		int numIAP = PlayerDataManager.getData(PlayerDataManager.NUMBER_OF_CARROTS_IAPS);
		// An IAP count above the skip count is ignored by setting it to -1, so it cannot trigger
		// the milestone.
		if (numIAP > numSkipDone)
			numIAP = -1;
		int numQualifying = Math.Max(numDone, numSkipDone);
		// The milestone dialog fires only at exactly 4 qualifying levels or purchases, and only
		// for novice users.
		if (numQualifying == 4 || numIAP == 4)
		{
			if (GamePreferences.IsNoviceUser())
			{
				//tutorial pop up
				string title = LocalizationManager.GetTranslation("Our Website");

				string description =
					"This is a big milestone… Our congratulations!!\nHave a visit over to our website https://www.puzzle-site.example/ for some fun, challenging puzzles!!\nLike us on Facebook and follow us on Twitter and Instagram!";

				GenericHelpers.ShowFacebookInfoDialog(title, description, ()=>OnCountingCompleted());
			}
		}
	}

	public void OnCountingCompleted()
	{


	}

	/** Per-frame update */
	public override void Update()
	{
		base.Update();
	}

	/** Go to a certain page number */
	public void GotoPage(int pageNumber)
	{
		activePageNumber = pageNumber;
		// Each page is one map of the scrolling panel; the page's map is shown, and the others stay
		// as they are for GetLevelButton and the up/down drags.
		Transform map = transform.Find("World Scrolling Panel/Map" + pageNumber);
		if (map != null)
			map.gameObject.SetActive(true);
	}

	/** Show the world (map page) that holds the selected level */
	public void UpdateSelectedWorld()
	{
		GotoPage(MenuManager.getSelectedLevel() / 50 + 1);
	}
	
	public void OnDestroy()
	{
		// Do stuff here before we go into the next screen
	}
	
	/** Handle a button click from other screens */
	public override void HandleButtonClick(GenericButton button)
	{
		switch (button.buttonType)
		{
				case GenericButton.Type.LOCKED_BUTTON:
					var lockedButton = button;
					if(!lockedButton.getLock())
					{
					
						// An unlocked button starts the game; a locked one only records the level.
						// A missing level number falls back to 0.
						MenuManager.setSelectedLevel((lockedButton.buttonData["levelNumber"] as int?) ?? 0, true, true);
						MenuManager.LoadSceneWithLoader("GameScreen");
					}
					else
					{
					
						MenuManager.setSelectedLevel((lockedButton.buttonData["levelNumber"] as int?) ?? 0);

					}
				
				
					break;
				
				case GenericButton.Type.CURRENT_UNLOCKED_BUTTON:
					MenuManager.setSelectedLevel((button.buttonData["levelNumber"] as int?)??0, true, true);
					MenuManager.LoadSceneWithLoader("GameScreen");
					break;
		}
	}
	
	/** Handle left tab press  */
	public override bool HandleTabbingLeft(GenericButton button)
	{
		// While the bottom panel shows a hint, tabbing is left to the button itself.
		if(GameValidator.bottomPanelHasHint())
		{
			return false;
		}
		
		bool normalPage = false;
		int pageNumber = (button.pageNumber - 1);
		if(pageNumber >= 1)
		{
			GotoPage(pageNumber);
			normalPage = false;
		}
		else
		{
			normalPage = true;
		}
		
		int maxLevelIndex = PlayerDataManager.getData(PlayerDataManager.MAX_LEVEL);
		// On a special page the locked index is one below the stored max.
		int lockedLevelIndex = normalPage ? maxLevelIndex : maxLevelIndex-1;
		int lockedLevelNumber = (lockedLevelIndex + 1);
		
		if(normalPage && lockedLevelNumber <= 50 && lockedLevelNumber-1 < MenuManager.getLevelCount())
		{
		}
		else if(normalPage == false)
		{
			GenericButton nextPageButton = nextButton.GetComponentInChildren<GenericButton>();
			
			GenericButton prevPageButton = prevButton.GetComponentInChildren<GenericButton>();
			Debug.Log("hiding from left");
			nextPageButton.handleMouseDown();//this causes exception when we go to left page... but it doesn't matter
			nextButton.transform.DOScale(new Vector3(0f, 0f, 0f), 0.4f);
			prevButton.transform.DOScale(new Vector3(0f, 0f, 0f), 0.4f);
		}
		
		
		
		return true;//i.e. the page has been handled... there's no need for the button class to handle anything...
	}

	/** Handle right tab press  */
	public override bool HandleTabbingRight(GenericButton button)
	{
		if(GameValidator.bottomPanelHasHint())
		{
			return false;
		}
		
		bool normalPage = false;
		int pageNumber = (button.pageNumber + 1);//max = 2
		// A page exists to the right while pageNumber - 1 is below pageCount; with pageCount 1
		// only page 1 can move right.
		if(pageNumber - 1 < pageCount)//i.e. Page to right exists
		{
			GotoPage(pageNumber);
			normalPage = false; //Special page
		}
		else
		{
			normalPage = true; //Normal page
		}
		
		
		int maxLevelIndex = PlayerDataManager.getData(PlayerDataManager.MAX_LEVEL);
		int lockedLevelIndex = normalPage ? maxLevelIndex : maxLevelIndex;
		int lockedLevelNumber = (lockedLevelIndex + 1);
		
		if(normalPage && lockedLevelNumber <= 50 && lockedLevelNumber-1 < MenuManager.getLevelCount())
		{
		}
		else if(normalPage == false)
		{
			GenericButton nextPageButton = nextButton.GetComponentInChildren<GenericButton>();
			GenericButton prevPageButton = prevButton.GetComponentInChildren<GenericButton>();
			if(prevPageButton.isClicked()){
				prevPageButton.handleMouseDown();
				prevButton.transform.DOScale(new Vector3(0f, 0f, 0f), 0.4f);
				nextButton.transform.DOScale(new Vector3(0f, 0f, 0f), 0.4f);
			}
		}
		
		
		return true;//i.e. the page has been handled... there's no need for the button class to handle anything...
	}
	
	/** Handle up tab press  */
	public override bool HandleTabbingUp(GenericButton button)
	{
		if(GameValidator.bottomPanelHasHint())
		{
			return false;
		}
		
		// Swiping up or down needs a map one page above or below; the swiping plane is the one
		// Awake found under this screen.
		if(transform.Find("World Scrolling Panel/Map"+ (button.pageNumber + 1)) != null)
		{
			swipingPlane.handleUpDrag();
		}
		
		return true;//i.e. the page has been handled... there's no need for the button class to handle anything...
	}
	
	/** Handle down tab press  */
	public override bool HandleTabbingDown(GenericButton button)
	{
		if(GameValidator.bottomPanelHasHint())
		{
			return false;
		}
		
		if(transform.Find("World Scrolling Panel/Map"+ (button.pageNumber - 1)) != null)
		{
			swipingPlane.handleDownDrag();
		}
		
		
		return true;//i.e. the page has been handled... there's no need for the button class to handle anything...

	}
}
