/*
 * Runs the in-level interface of a Unity game: the clock, pause and sound controls, the win and
 * lose screens, a loading or wait screen, and the moves between levels. A level ends through
 * ShowGameWinScreen or ShowGameLostScreen, and both of them end in EndGame. EndGame counts the
 * loses on the level last lost, in static fields that survive scene reloads. A restart after a
 * loss runs in this order: ReloadLevelOnLose shows the wait screen, the reward-video callbacks
 * call ReloadLevel while isReloading is set, ReloadLevel calls ShowInterstitial, and then
 * HandleAfterInterstitialAction runs. At that last step CheckNumLoseCrossed may replace the reload
 * with a prompt to watch a video for unlimited lives. Restart and NextLevelButton carry bonus
 * activation flags into the next scene, while ResetVars clears the bonus counters; settings go to
 * PlayerPrefs and level progress goes to varStorage.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Events;
using System.Collections.Generic;

namespace CysaNo {
    public class LevelGuiManager : RewardAdListener, ICustomAspectRatioSwitcherListener {
        /// <summary>
        /// Set in Awake, so the manager of a newly loaded scene replaces the previous one before
        /// any Start of that scene runs.
        /// </summary>
        public static LevelGuiManager instance;

        /// <summary>
        /// Static, like the other loss fields, so the value outlives scene reloads; this class only
        /// resets it to -1, from ReloadLevel and from the two skip paths.
        /// </summary>
        public static int previousLevelNumber = -1;

        public static int currentLevelNumberOfLoses = 0;

        //The level lost last and its loses, kept through its reloads (ReloadLevel clears the two above before CheckNumLoseCrossed runs)
        public static int lostLevelNumber = -1;

        /// <summary>
        /// EndGame raises this on every loss and starts it again from 0 when a different level is
        /// lost; CheckNumLoseCrossed compares it with numOfLosesReload.
        /// </summary>
        public static int lostLevelNumberOfLoses = 0;

        /// <summary>
        /// The step HandleAfterInterstitialAction takes once it runs; Undefined matches no branch,
        /// so nothing happens.
        /// </summary>
        public enum AFTER_INTERSTITIAL_ACTION
        {
            NextLevel, RestartLevel, GotoMainMenu, Undefined
        }

        /// <summary>
        /// ShowInterstitial stores this and HandleAfterInterstitialAction reads it later, possibly
        /// only when the close signal arrives.
        /// </summary>
        public AFTER_INTERSTITIAL_ACTION afterInterstitialAction = AFTER_INTERSTITIAL_ACTION.Undefined;

        public static bool USE_INTERSTITIAL_WAIT_SCREEN = true;

        [Header("Unlimited Reward Stuff")]
        public static string unlimitedRewardMessage = "Unlimited lives has been temporarily enabled!";
        public Text unlimitedRewardTextField;
        /// <summary>
        /// Set by CheckNumLoseCrossed; among the reward callbacks, the first one to reach its
        /// prompt branch clears it, so a later callback for the same video does not repeat that
        /// branch.
        /// </summary>
        public bool hasJustPromptedToWatchVideo = false;
        public bool showingWatchVideoPrompt = false;

        [Header("UIs")]
        public Text distanceTextField;
        public Slider distanceSlider;
        public Image[] starImgs;
        public Image soundImage;
        public Sprite[] soundSprite;
        public GameObject pausePanel;
        public Text points;
        public Text levelStatus;
        public Text levelNumberTextField;
        public Text scoreTextField;
        public Text timeTextField;

        public Text infiniteModeScoreTextField;
        public Text infiniteModeHighScoreTextField;

        public string levelMenu;

        [HideInInspector]
        public bool gamePause = false;

        [HideInInspector]
        public bool levelComplete = false;
        [HideInInspector]
        public bool levelFailed = false;

        public GameObject gameOverLoseScreen;
        public GameObject gameOverWinScreen;
        public GameObject gameOverWinScreenInfiniteMode;
        public GameObject optionsScreen;
        public bool hasInvokedGameOverScreen = false;
        public AudioClip gameLostSound;
        public AudioClip gameWinSound;

        public AudioClip altGameLostSound;
        public AudioClip altGameWinSound;
        public AudioClip rewardEarnedSound;

        public GameObject winParticleSystem;

        public GameObject watchVideoPromptPanel;
        public GameObject watchVideoResultPanel;
        public GameObject alreadyUnlockedNextLevelPrompt;

        public GameObject loadingScreen;

        public GameObject infiniteModeBar;
        public GameObject levelModeBar;
        private AudioSource sound;

        public GameObject tutorialPanel;
        /// <summary>
        /// Update adds Time.deltaTime to this, so it stops growing while Time.timeScale is 0 during
        /// a pause.
        /// </summary>
        public float startingTimeInSeconds;
        public float pauseTimeInSeconds;

        /// <summary>
        /// Update shows this once LevelManager reports the level complete, and ShowGameWinScreen
        /// uses it to compute the score; the shown code never writes it.
        /// </summary>
        public float finalTimeInSeconds;

        public bool skipLevelVideoRefused = false;

        /// <summary>
        /// Only the WaitForAdScreenFadedIn animation event sets this to true; HideLoadingScreen
        /// needs it before it fades out an ad-watch wait screen.
        /// </summary>
        public bool loadingScreenHasFadedIn = false;

        public GameObject[] buttonsToHide;

        public Toggle altSFXToggle;
        public Toggle bgrAnimToggle;

        public GameObject optionsButton;

        [Header("Reloading:")]
        public bool isReloading = false;
        public UIAnimation loaderAnim;
        /// <summary>
        /// The number of loses on one level after which a restart shows the watch-video prompt;
        /// zero or less turns the prompt off.
        /// </summary>
        public int numOfLosesReload = 0;

        void Awake()
        {
            instance = this;
        }

        public void HidePanels()
        {
            watchVideoPromptPanel.SetActive(false);
            watchVideoResultPanel.SetActive(false);
            alreadyUnlockedNextLevelPrompt.SetActive(false);
        }

        public void OnCustomAspectRatioSwitcherResizeEvent(CustomAspectRatioSwitcher sender)
        {
            // Deferred by 0.1 seconds through Invoke, so the three prompts are hidden after the
            // resize event has returned.
            Invoke("HidePanels", 0.1f);
        }

        void Start()
        {
            // Registers this manager so that OnCustomAspectRatioSwitcherResizeEvent receives
            // resize events.
            CustomAspectRatioSwitcher.AddListener(this);

            pausePanel.SetActive(false);
            optionsScreen.SetActive(false);
            loadingScreen.SetActive(false);

            // The level index alone picks between the infinite-mode bar, which shows the running
            // score, and the normal level bar.
            if (AlmostEngine.AlmostEngineUtils.isInfinityLevel(ApplicationModel.selectedLevelNumber))
            {
                infiniteModeBar.SetActive(true);
                levelModeBar.SetActive(false);
                infiniteModeScoreTextField.text = InfiniteMode.instance.TotalScore.ToString();
            }
            else
            {
                infiniteModeBar.SetActive(false);
                levelModeBar.SetActive(true);
            }

            // Both toggles are optional; each one that is present starts from its saved
            // preference.
            if (altSFXToggle != null)
                altSFXToggle.isOn = GetShouldUseAltSFX();

            if (bgrAnimToggle != null)
                bgrAnimToggle.isOn = GetEnableBgrAnimToggleStatus();
        }

        /// <summary>
        /// Saves the choice. When the toggle is switched off, the muted icon and muted sources are
        /// forced first, and the following SoundBtn flips that to the sound-on icon with sound
        /// playing. When it is switched on, SoundBtn simply toggles the current sound state.
        /// </summary>
        public void OnAltSFXToggleChanged(bool isOn)
        {
            SetShouldUseAltSFX(isOn);
            if (altSFXToggle.isOn == false)
            {
                soundImage.sprite = soundSprite[0];
                SoundManager.instance.bgrSource.mute = true;
                SoundManager.instance.levelSelectorSignal.sound.mute = true;
            }

            SoundBtn();
        }

        public static bool GetShouldUseAltSFX()
        {
            // A missing key reads as 0, so the alternative effects are off by default.
            return PlayerPrefs.GetInt("AltSFX", 0) == 0 ? false : true;
        }

        public static void SetShouldUseAltSFX(bool shouldUse)
        {
            // PlayerPrefs.Save writes the value to disk at once instead of waiting for the
            // application to quit.
            PlayerPrefs.SetInt("AltSFX", shouldUse ? 1 : 0);
            PlayerPrefs.Save();
        }

        public void OnEnableBgrAnimToggleStatusChanged(bool isOn)
        {
            SetEnableBgrAnimToggleStatus(isOn);
        }

        public static bool GetEnableBgrAnimToggleStatus()
        {
            // Unlike AltSFX, the default here is 1, so background animation stays on until the
            // player turns it off.
            return PlayerPrefs.GetInt("EnableBgrAnim", 1) == 0 ? false : true;
        }

        public static void SetEnableBgrAnimToggleStatus(bool shouldEnable)
        {
            PlayerPrefs.SetInt("EnableBgrAnim", shouldEnable ? 1 : 0);
            PlayerPrefs.Save();
        }

        public void HideTutorial()
        {
            tutorialPanel.SetActive(false);
        }

        /// <summary>
        /// Any bonus counter above zero becomes an activation flag before the reload; the counters
        /// themselves are left as they are. Time.timeScale is global and survives scene loads, so
        /// setting it after LoadScene still undoes a pause.
        /// </summary>
        public void Restart()
        {

            if (SlowMotionBonus.slowMotionBonusCounter > 0)
            {
                SlowMotionBonus.activateSlowMotionBonus = true;
            }

            if (SpeedUpBonus.speedUpBonusCounter > 0)
            {
                SpeedUpBonus.activateSpeedUpBonus = true;
            }

            if (ClearObstaclesBlockadeBonus.clearObstaclesBonusCounter > 0)
            {
                ClearObstaclesBlockadeBonus.activateClearObstaclesBonus = true;
            }

            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            Time.timeScale = 1.0f;

        }

        /// <summary>
        /// Dims a button to 35% alpha and turns off its Button component. The options button skips
        /// the dimming, but every non-null button has its Animator disabled.
        /// </summary>
        public void HideButton(GameObject button)
        {
            if (button != optionsButton)
            {
                Color color = button.GetComponent<Image>().color;
                color.a = 0.35f;

                button.GetComponent<Image>().color = color;

                if (button.GetComponent<Button>() != null)
                    button.GetComponent<Button>().interactable = false;
            }
            if (button != null)
                button.GetComponent<Animator>().enabled = false;
        }

        /// <summary>
        /// Drives the on-screen clock. After completion it shows the frozen finalTimeInSeconds;
        /// otherwise, outside infinite mode and until LevelManager starts finalising, it adds the
        /// frame time and formats the total again.
        /// </summary>
        void Update()
        {
            if (timeTextField != null)
            {
                if (LevelManager.instance.levelComplete == true)
                {
                    // The cast applies before the division, so whole seconds are divided: 125.7
                    // becomes 125, which gives 2 minutes and 5 seconds, shown as "Time: 02:05".
                    int newMin = (int)finalTimeInSeconds / 60;
                    int newSec = (int)finalTimeInSeconds - newMin * 60;
                    timeTextField.text = String.Format("Time: {0:00}:{1:00}", newMin, newSec);
                }
                else
                {
                    if (!AlmostEngine.AlmostEngineUtils.isInfinityLevel(ApplicationModel.selectedLevelNumber) && LevelManager.instance.finalizeLevel == false)
                    {
                        startingTimeInSeconds += Time.deltaTime;

                        // Here the float is divided before it is truncated; the same 125.7 seconds
                        // still yields 2 and 5.
                        int newMin = (int)(startingTimeInSeconds / 60);
                        int newSec = (int)(startingTimeInSeconds - (newMin * 60));
                        timeTextField.text = String.Format("Time: {0:00}:{1:00}", newMin, newSec);
                    }
                }
            }
        }

        public void ShowButtons()
        {
            optionsButton.SetActive(true);
        }

        public void HideButtons()
        {
            optionsButton.SetActive(false);
        }

        /// <summary>
        /// Hiding every game-over screen leaves only the one chosen next visible, which is what
        /// EndGame's activeSelf test reads.
        /// </summary>
        public void HideAllGameOverWinScreens()
        {
            gameOverLoseScreen.SetActive(false);
            gameOverWinScreen.SetActive(false);
            gameOverWinScreenInfiniteMode.SetActive(false);
        }

        /// <summary>
        /// Shows the matching win screen, records progress and rewards, then calls EndGame, which
        /// marks the level complete from the active win screen. hasInvokedGameOverScreen is set
        /// last, so the lose and skip paths do not open a second screen.
        /// </summary>
        public void ShowGameWinScreen()
        {
            HideAllGameOverWinScreens();

            if (AlmostEngine.AlmostEngineUtils.isInfinityLevel(ApplicationModel.selectedLevelNumber))
            {
                //Infinite game mode
                gameOverWinScreenInfiniteMode.SetActive(true);

                // The score label is the child named "Text" under the infinite-mode win screen.
                var infiniteModeText = gameOverWinScreenInfiniteMode.transform.Find("Text").GetComponent<Text>();
                if (infiniteModeText != null)
                {
                    infiniteModeText.text = InfiniteMode.instance.TotalScore.ToString();
                }

                // The run's coins are credited before EndGame runs.
                InfiniteMode.instance.AddCoins();

                EndGame(); //win
            }
            else
            {
                // Plays the first active ParticleSystem found in the scene; the separate
                // winParticleSystem object is switched on 0.25 seconds later by
                // InvokeWinParticleSystem.
                FindObjectOfType<ParticleSystem>().Play();
                if (ApplicationModel.selectedLevelNumber > 0)
                {
                    // From the second level on, this removes an active object named
                    // GameOverLoseScreen, found by its name rather than through the
                    // gameOverLoseScreen field.
                    Destroy(GameObject.Find("GameOverLoseScreen"));
                }
                gameOverWinScreen.SetActive(true);

                int newMin = (int)finalTimeInSeconds / 60;
                int newSec = (int)finalTimeInSeconds - newMin * 60;

                levelStatus.text = "Level completed!";

                HideButton(optionsButton);

                // Progress keys are one-based while selectedLevelNumber is zero-based. Finishing
                // index 4 writes "levelComplete5" and raises "levelUnlocked" to at least 5, and
                // Mathf.Max keeps a replay of an earlier level from lowering it.
                varStorage.setInt("levelUnlocked", Mathf.Max(varStorage.getInt("levelUnlocked"), ApplicationModel.selectedLevelNumber + 1));
                varStorage.setInt("levelComplete" + (ApplicationModel.selectedLevelNumber + 1).ToString(), 1);

                //score/stars
                int score = FindObjectOfType<ScoreManager>().GetScore(newMin, newSec);
                // stars starts at 1, so a score under 20 still earns one star. Scores of 20–39
                // give one star, 40–59 give two and 60 or more give three, so a score of 45 gives
                // 2.
                int stars = 1;

                // Levels from index 12 on pay 100 coins on top of the score: a score of 45 adds
                // 145 coins at index 12 but 45 at index 3.
                if (ApplicationModel.selectedLevelNumber > 11)
                    ApplicationModel.varsController.addInt("coins", FindObjectOfType<ScoreManager>().GetScore(newMin, newSec) + 100);
                else
                    ApplicationModel.varsController.addInt("coins", FindObjectOfType<ScoreManager>().GetScore(newMin, newSec));

                // The shown maximum is fixed at 60, the same score that earns three stars below.
                scoreTextField.text = score.ToString() + "/" + 60;
                levelNumberTextField.text = (ApplicationModel.selectedLevelNumber + 1).ToString();

                // show missing stars				
                if (score >= 20 && score < 40)
                {
                    stars = 1;
                }
                else if (score >= 40 && score < 60)
                {
                    stars = 2;
                }
                else if (score >= 60)
                {
                    stars = 3;
                }

                // Lights the first stars images. "starsCompleted" keeps the best count ever
                // reached for the one-based level number, so a weaker replay does not lower it.
                for (int i = 0; i < stars; i++)
                {
                    starImgs[i].color = Color.white;
                    varStorage.setInt("starsCompleted" + (ApplicationModel.selectedLevelNumber + 1), Mathf.Max(varStorage.getInt("starsCompleted" + (ApplicationModel.selectedLevelNumber + 1)), stars));
                }

                //Notification Push

                NotificationPush push = GetComponent<NotificationPush>();
                // The NotificationPush component is taken from this same GameObject.
                push.ScheduleNotifications();

                SoundManager.instance.PlayClipByName(SoundManager.instance.gameWonSound);

                Invoke("InvokeWinParticleSystem", 0.25f);

                EndGame(); //win
            }

            hasInvokedGameOverScreen = true;
        }

        private void InvokeWinParticleSystem()
        {
            winParticleSystem.SetActive(true);
        }

        //Interstitial stuff

        public void ShowInterstitial(AFTER_INTERSTITIAL_ACTION theAfterInterstitialAction)
        {
            // With ads disabled, the action runs at once. Otherwise it waits in
            // afterInterstitialAction until OnInterstitialClosedSignalFromListener calls
            // HandleAfterInterstitialAction.
            if (ApplicationModel.adsEnabled == false)
            {
                afterInterstitialAction = theAfterInterstitialAction;
                HandleAfterInterstitialAction();
            }
            else
            {
                afterInterstitialAction = theAfterInterstitialAction;
            }
        }

        public bool IsInterstitialAvailable()
        {
            // Always reports that no interstitial is available.
            return false;
        }

        public void ShowInterstitial()
        {
            // Only raises the counter of shown interstitials in ApplicationModel.
            ApplicationModel.raiseNumInterstitialsShown();
        }

        public void OnInterstitialClosedSignalFromListener()
        {
            Debug.Log("LevelGUIManager::InterstitialClosed");
            HandleAfterInterstitialAction();
        }

        /// <summary>
        /// NextLevel hides the wait screen and moves on. RestartLevel first asks
        /// CheckNumLoseCrossed, which shows the unlimited-lives prompt instead of reloading once
        /// the loss threshold is reached. GotoMainMenu loads levelMenu.
        /// </summary>
        public void HandleAfterInterstitialAction()
        {
            if (afterInterstitialAction == AFTER_INTERSTITIAL_ACTION.NextLevel)
            {
                HideWaitForAdScreen();
                NextLevelButton();
            }
            else if (afterInterstitialAction == AFTER_INTERSTITIAL_ACTION.RestartLevel)
            {
                if (!CheckNumLoseCrossed())
                {
                    HideWaitForAdScreen();
                    // Starts another wait-screen cycle; the actual reload then comes from the
                    // reward-video callbacks while isReloading is set.
                    ReloadLevelOnLose(null);
                }
            }
            else if (afterInterstitialAction == AFTER_INTERSTITIAL_ACTION.GotoMainMenu)
            {
                SceneManager.LoadScene(levelMenu);
            }
        }

        //Video Rewards
        //Called when an Ad has been shown and the user has watched successfully for the required time
        public override void OnRewardVideoCompleted()
        {
            Debug.Log("LevelGUIManager::OnRewardVideoCompleted");

            // In the reload flow, a completed video ends the wait screen and runs ReloadLevel, and
            // the prompt branch below is skipped.
            if (isReloading)
            {
                HideWaitForAdScreen();
                ReloadLevel(null);
                return;
            }

            if (hasJustPromptedToWatchVideo)
            {
                hasJustPromptedToWatchVideo = false;

                unlimitedRewardTextField.text = unlimitedRewardMessage;

                // Grants the unlimited-lives reward by storing 86400 (60*60*24);
                // CheckNumLoseCrossed stops prompting while varStorage reports
                // "UnlimitedLivesReward" above zero.
                ApplicationModel.varsController.setInt("UnlimitedLivesReward", 60 * 60 * 24);

                ConfirmWatchVideoPrompt();

                showingWatchVideoPrompt = false;
            }
        }

        //Called when user chosen to close the Video (calls for both commpleted cases and skipping the ad)
        public override void OnRewardVideoClosed()
        {
            Debug.Log("LevelGUIManager::OnRewardVideoClosed");
            // If OnRewardVideoCompleted has already run, it cleared the flag and nothing happens
            // here; otherwise the loading screen is shown.
            if (hasJustPromptedToWatchVideo)
            {
                hasJustPromptedToWatchVideo = false;
                ShowLoadingScreen();
            }
        }

        //Called when unity could not show the Video
        public override void OnRewardVideoFailedToShow()
        {
            Debug.Log("LevelGUIManager::OnRewardVideoFailedToShow");
            // A video that cannot be shown does not block a reload: the level reloads just as if
            // the video had been watched.
            if (isReloading)
            {
                HideWaitForAdScreen();
                ReloadLevel(null);
                return;
            }

            if (hasJustPromptedToWatchVideo)
            {
                hasJustPromptedToWatchVideo = false;
                ShowLoadingScreen();
            }
        }

        //Called when a Video is done Playing movie part of the Unity rewarded Ad (is followed by a call to either CallOnRewardAdSuccess or CallOnRewardAdClosed)
        public void OnRewardVideoFinishedPlaying()
        {
            Debug.Log("LevelGUIManager::OnRewardVideoFinishedPlaying");
        }

        public void OnSkipLevelButtonAfterRewardVideoIsEarned()
        {
            // Outside the reload flow, the skip counts as finishing the level. It clears unlimited
            // lives, resets bonuses, sound, the infinite-mode unlock and lives, and clears the
            // static loss fields.
            if (isReloading == false)
            {
                ApplicationModel.varsController.setInt("UnlimitedLivesReward", 0);
                ResetVars(true, true);

                LevelGuiManager.previousLevelNumber = -1;
                LevelGuiManager.currentLevelNumberOfLoses = 0;

                AudioSource.PlayClipAtPoint(rewardEarnedSound, Camera.main.transform.position);

                // ShowGameLostScreen also sets hasInvokedGameOverScreen, so after a loss the win
                // screen is skipped and the writes below are what unlock the next level;
                // "levelSkip" marks this level as skipped.
                if (!hasInvokedGameOverScreen)
                    ShowGameWinScreen();

                varStorage.setInt("levelUnlocked", Mathf.Max(varStorage.getInt("levelUnlocked"), ApplicationModel.selectedLevelNumber + 1));
                varStorage.setInt("levelComplete" + (ApplicationModel.selectedLevelNumber + 1).ToString(), 1);
                varStorage.setInt("levelSkip" + (ApplicationModel.selectedLevelNumber + 1).ToString(), 1);
            }

            // The loading screen is shown in both cases.
            ShowLoadingScreen();
        }

        public void RefuseSkipLevelVideo()
        {
            ShowLoadingScreen();
        }

        /// <summary>
        /// Applies the same resets as the video skip, but plays no sound and writes no progress
        /// itself; progress is then saved only by ShowGameWinScreen, which is skipped when a
        /// game-over screen is already up.
        /// </summary>
        public void AcceptSkipAlreadyUnlockedLevelPrompt()
        {
            ApplicationModel.varsController.setInt("UnlimitedLivesReward", 0);
            ResetVars(true, true);

            LevelGuiManager.previousLevelNumber = -1;
            LevelGuiManager.currentLevelNumberOfLoses = 0;

            if (!hasInvokedGameOverScreen)
                ShowGameWinScreen();

            //show ad
            ShowLoadingScreen();
        }

        public void RefuseSkipAlreadyUnlockedLevelPrompt()
        {
            ShowLoadingScreen();
        }

        /// <summary>
        /// Replays the fade-in from its first frame, then calls HideLoadingScreenWithoutFade every
        /// second, starting after 3 seconds, until HideLoadingScreenAfterFadeOut cancels it.
        /// </summary>
        public void ShowLoadingScreen()
        {
            loadingScreen.SetActive(true);
            Animator theAnimator = loadingScreen.GetComponent<Animator>();
            theAnimator.Play("LoadingScreenFadeInState", 0, 0);

            InvokeRepeating("HideLoadingScreenWithoutFade", 3, 1);
        }

        public void HideWaitForAdScreen()
        {
            // Plays the after-ad fade-out directly, without checking whether the screen is active
            // or has finished fading in.
            Animator theAnimator = loadingScreen.GetComponent<Animator>();
            theAnimator.Play("LoadingScreenFadeOutAfterAdWatchState", 0, 0);
        }

        public void ShowWaitForAdScreen()
        {
            // Cleared first, so HideLoadingScreen will not fade out this wait screen until the new
            // fade-in reports its end.
            loadingScreenHasFadedIn = false;

            loadingScreen.SetActive(true);
            Animator theAnimator = loadingScreen.GetComponent<Animator>();
            theAnimator.Play("LoadingScreenFadeInForAdWatchState", 0, 0);

            // An animation event at the end of the controller's first clip calls
            // WaitForAdScreenFadedIn with the loading screen as its argument; every call adds
            // another such event to that clip.
            AnimationEvent endFunc = new AnimationEvent();
            endFunc.time = theAnimator.runtimeAnimatorController.animationClips[0].length;
            endFunc.functionName = "WaitForAdScreenFadedIn";
            endFunc.objectReferenceParameter = loadingScreen;

            theAnimator.runtimeAnimatorController.animationClips[0].AddEvent(endFunc);
        }

        /// <summary>
        /// The object argument tells the loading screen's event apart from any other event aimed at
        /// this handler.
        /// </summary>
        public void WaitForAdScreenFadedIn(GameObject go)
        {
            if (go == loadingScreen)
            {
                loadingScreenHasFadedIn = true;
            }
        }

        public void HideLoadingScreenWithoutFade()
        {
            // Each tick of the repeating invoke moves the screen one step through
            // HideLoadingScreen: the first tick starts the fade-out and a later tick deactivates
            // the screen.
            if (this.CheckIfLoadingScreenHasFadedOut())
                HideLoadingScreen();
        }

        //True while the loading screen is up in a state HideLoadingScreen moves on: faded in, it plays the fade out; fading out, it hides the screen.
        //The fade-out clip's event goes to the loading screen's own object and reaches no handler, so the repeating check does both
        public bool CheckIfLoadingScreenHasFadedOut()
        {
            // Once the screen is inactive, later ticks leave it alone.
            if (loadingScreen.activeSelf == false)
                return false;

            AnimatorStateInfo state = loadingScreen.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
            return state.IsName("LoadingScreenFadeInState") || state.IsName("LoadingScreenFadeOutState") || state.IsName("LoadingScreenFadeOutAfterAdWatchState");
        }

        //Called by super method
        public void HideLoadingScreen()
        {
            // There are three cases. A normal fade-in becomes the normal fade-out, with an end
            // event added to the second clip. An ad-watch fade-in that has reported its end
            // becomes the after-ad fade-out. Any other state hides the screen at once; that
            // includes both fade-outs and an ad-watch fade-in that has not finished.
            if (loadingScreen.activeSelf == true && loadingScreen.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("LoadingScreenFadeInState"))
            {
                Animator theAnimator = loadingScreen.GetComponent<Animator>();
                theAnimator.Play("LoadingScreenFadeOutState", 0, 0);

                AnimationEvent endFunc = new AnimationEvent();
                endFunc.time = theAnimator.runtimeAnimatorController.animationClips[1].length;
                endFunc.functionName = "HideLoadingScreenAfterFadeOut";
                endFunc.objectReferenceParameter = loadingScreen;

                theAnimator.runtimeAnimatorController.animationClips[1].AddEvent(endFunc);
            }
            else if (loadingScreen.activeSelf == true && loadingScreen.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("LoadingScreenFadeInForAdWatchState") && loadingScreenHasFadedIn == true)
            {
                Animator theAnimator = loadingScreen.GetComponent<Animator>();
                theAnimator.Play("LoadingScreenFadeOutAfterAdWatchState", 0, 0);
            }
            else
            {
                loadingScreen.SetActive(false);
            }
        }

        public void HideLoadingScreenAfterFadeOut(GameObject go)
        {
            // Ignores events that carry another object; for the loading screen it hides the screen
            // and stops the polling that ShowLoadingScreen started.
            if (loadingScreen == go)
            {
                go.SetActive(false);
                CancelInvoke("HideLoadingScreenWithoutFade");
            }
        }

        //Video Rewards
        public void HideWatchVideoPrompt()
        {
            // If the prompt is already hidden, this returns without replaying the exit animation
            // or scheduling a second hide.
            if (watchVideoPromptPanel.activeSelf == false)
                return;

            showingWatchVideoPrompt = false;

            UIAnimation anim = watchVideoPromptPanel.GetComponent<UIAnimation>();

            anim.ExitAnimation();
            anim.callbackProperty = "<Null>";
            anim.callbackLastFrameProperty = "<Null>";

            // The panel is switched off only after OUT_Time, so the exit animation plays on an
            // active object.
            Invoke("HideWatchVideoPromptStep2", anim.OUT_Time);
        }

        public void HideWatchVideoPromptStep2()
        {
            watchVideoPromptPanel.SetActive(false);
        }

        //Video Rewards
        //After numOfLosesReload loses on this level the player is offered a video for unlimited lives instead of a reload
        public bool CheckNumLoseCrossed()
        {
            // Example: with numOfLosesReload 3, the first two loses on a level return false and
            // the third shows the prompt. Any positive "UnlimitedLivesReward" suppresses the
            // prompt.
            if (numOfLosesReload <= 0 || lostLevelNumberOfLoses < numOfLosesReload || varStorage.getInt("UnlimitedLivesReward") > 0)
                return false;

            // When this returns true it takes over from the reload: the wait screen fades out and
            // the reward callbacks will take the prompt branch.
            HideWaitForAdScreen();
            watchVideoPromptPanel.SetActive(true);
            showingWatchVideoPrompt = true;
            hasJustPromptedToWatchVideo = true;
            return true;
        }

        //Video Rewards
        public void ConfirmWatchVideoPrompt()
        {
            // Closes the prompt with its exit animation and opens the result panel, whose text
            // OnRewardVideoCompleted has set.
            HideWatchVideoPrompt();
            watchVideoResultPanel.SetActive(true);
        }

        //Video Rewards
        public void ShowLevelSkipVideo()
        {
            // Same pattern as HideWatchVideoPrompt: the exit animation plays first and the panel
            // closes after OUT_Time.
            UIAnimation anim = alreadyUnlockedNextLevelPrompt.GetComponent<UIAnimation>();
            anim.ExitAnimation();

            Invoke("ShowLevelSkipVideoStep2", anim.OUT_Time);
        }

        //Video Rewards
        public void ShowLevelSkipVideoStep2()
        {
            alreadyUnlockedNextLevelPrompt.SetActive(false);

            // Clears the bonus counters and flags but keeps the sound settings.
            ResetVars(false);
            
        }

        //Video Rewards
        public void ShowGameLostScreen()
        {
            // The lose screen appears only if no game-over screen is up yet, but the texts, button
            // dimming, bonus reset and lose sound run on every call.
            levelStatus.text = "Level failed!";

            points.text = "TOO SLOW!";

            if (!hasInvokedGameOverScreen)
                gameOverLoseScreen.SetActive(true);

            HideButton(optionsButton);
            ResetVars(false);

            hasInvokedGameOverScreen = true;

            SoundManager.instance.PlayClipByName(SoundManager.instance.gameLostSound);

            // EndGame is deferred through Invoke rather than called here; since no win screen was
            // switched on, it counts this as a loss.
            Invoke("EndGame", 0f); //lose
        }

        //Called once the win or lose screen is up: hides the game buttons and counts the loses on this level
        public void EndGame()
        {
            // The outcome is read from which screen is active, so the win or lose screen must be
            // up before this runs.
            levelComplete = gameOverWinScreen.activeSelf || gameOverWinScreenInfiniteMode.activeSelf;
            levelFailed = !levelComplete;

            foreach (GameObject button in buttonsToHide)
                HideButton(button);

            if (levelFailed)
            {
                // Example: losing index 7 twice leaves lostLevelNumber at 7 with 2 loses; a loss
                // on index 8 then starts the count again at 1.
                if (lostLevelNumber != ApplicationModel.selectedLevelNumber)
                {
                    lostLevelNumber = ApplicationModel.selectedLevelNumber;
                    lostLevelNumberOfLoses = 0;
                }
                lostLevelNumberOfLoses++;
            }
        }

        public void StartTimer()
        {
        }

        public void PauseBtn()
        {
            levelStatus.text = "GAME PAUSED!";

            gamePause = true;
            pausePanel.SetActive(true);
            // A time scale of 0 makes Time.deltaTime zero, so the Update clock stops too.
            Time.timeScale = 0.0f;
        }

        public void NextLevelButton()
        {
            // Counters above zero become activation flags. ResetVars clears counters and flags
            // alike, and only the flags are put back after it, so the next level starts with those
            // bonuses active and their counters at zero.
            if (SlowMotionBonus.slowMotionBonusCounter > 0)
            {
                SlowMotionBonus.activateSlowMotionBonus = true;
            }

            if (SpeedUpBonus.speedUpBonusCounter > 0)
            {
                SpeedUpBonus.activateSpeedUpBonus = true;
            }

            if (ClearObstaclesBlockadeBonus.clearObstaclesBonusCounter > 0)
            {
                ClearObstaclesBlockadeBonus.activateClearObstaclesBonus = true;
            }

            // Advanced before the scene is chosen, so IsNextLevelUnlocked checks the new index.
            ApplicationModel.selectedLevelNumber += 1;
            bool carrySlowMotion = SlowMotionBonus.activateSlowMotionBonus;
            bool carrySpeedUp = SpeedUpBonus.activateSpeedUpBonus;
            bool carryClearObstacles = ClearObstaclesBlockadeBonus.activateClearObstaclesBonus;
            ResetVars();
            SlowMotionBonus.activateSlowMotionBonus = carrySlowMotion;
            SpeedUpBonus.activateSpeedUpBonus = carrySpeedUp;
            ClearObstaclesBlockadeBonus.activateClearObstaclesBonus = carryClearObstacles;

            // By default the current scene is loaded again, with the new level number.
            var sceneToLoad = SceneManager.GetActiveScene().name;

            // A next playlist entry comes first. Without one, a locked next level sends the player
            // to levelMenu, and an unlocked one keeps the current scene.
            if (HasNextLevel())
            {
                ++ApplicationModel.selectedLevelToPlayNowIndex;
                sceneToLoad = ApplicationModel.selectedLevelsToPlayNow[ApplicationModel.selectedLevelToPlayNowIndex];
            }
            else if (IsNextLevelUnlocked() == false)
            {
                sceneToLoad = levelMenu;
            }

            SceneManager.LoadScene(sceneToLoad);
            Time.timeScale = 1.0f;
        }

        public bool HasNextLevel()
        {
            var numLevels = ApplicationModel.selectedLevelsToPlayNow.Count;
            // Example: with 3 entries, index 1 has a next level and index 2 does not.
            return ApplicationModel.selectedLevelToPlayNowIndex < (numLevels - 1);
        }

        public bool IsNextLevelUnlocked()
        {
            var unlockedLevels = varStorage.getInt("levelUnlocked");
            // Runs after selectedLevelNumber has been advanced: finishing index 4 sets
            // levelUnlocked to at least 5, and 5 >= 5 counts as unlocked.
            return unlockedLevels >= (ApplicationModel.selectedLevelNumber);
        }

        public void ResumeBtn()
        {
            levelStatus.text = "GET READY...";

            gamePause = false;
            pausePanel.SetActive(false);
            // Restores normal time, so gameplay and the clock resume.
            Time.timeScale = 1.0f;
        }

        public void ReloadLevelStep2()
        {
            Restart();
        }

        //We need to display a wait screen,
        //then show the ad
        public void ReloadLevelOnLose(GameObject buttonClicked)
        {
            // Marks the reload flow, so the reward callbacks finish it by calling ReloadLevel.
            isReloading = true;
            ShowWaitForAdScreen();
        }

        public void ReloadLevel(GameObject buttonClicked)
        {
            levelStatus.text = "LOADING...";
            LevelGuiManager.previousLevelNumber = -1;
            LevelGuiManager.currentLevelNumberOfLoses = 0;

            // Without ads the scene reloads at once through Restart, and the lines after the
            // return do not run.
            if (ApplicationModel.shouldShowAds == false)
            {
                ReloadLevelStep2();
                return;
            }

            // When ads are disabled, ShowInterstitial runs HandleAfterInterstitialAction inside
            // this call, so its threshold check and any new ReloadLevelOnLose happen before the
            // ResetVars and isReloading lines below.
            ShowInterstitial(AFTER_INTERSTITIAL_ACTION.RestartLevel);

            ResetVars();
            isReloading = false;
        }

        public void HomeBtn()
        {
            // Ads are switched on again whenever the player leaves for the menu.
            ApplicationModel.shouldShowAds = true;

            // The first trip home while the tutorial flag is unset goes straight to "MenuScene"
            // and sets the flag; later trips reach levelMenu through the interstitial flow.
            if (ApplicationModel.hasCheckedTutorial == true)
            {
                ShowInterstitial(LevelGuiManager.AFTER_INTERSTITIAL_ACTION.GotoMainMenu);
            }
            else
            {
                SceneManager.LoadScene("MenuScene");
                ApplicationModel.hasCheckedTutorial = true;
                Time.timeScale = 1.0f;
            }

            // Runs in both branches; SceneManager.LoadScene finishes on a later frame, so this
            // reset still runs in the current scene.
            ResetVars(true, true);
        }

        public void SoundBtn()
        {
            // The icon doubles as the sound state: sprite 1 means sound on and sprite 0 means
            // muted. Any other sprite makes the button do nothing.
            if (soundImage.sprite == soundSprite[0])
            {
                soundImage.sprite = soundSprite[1];
                SoundManager.instance.bgrSource.mute = false;
                SoundManager.instance.levelSelectorSignal.sound.mute = false;
            }
            else if (soundImage.sprite == soundSprite[1])
            {
                soundImage.sprite = soundSprite[0];
                SoundManager.instance.bgrSource.mute = true;
                SoundManager.instance.levelSelectorSignal.sound.mute = true;
            }
        }

        public void AboutUsBtn()
        {
        }

        void ResetVars(bool resetSoundSettings = true, bool resetInfiniteSettingsAndScore = false)
        {
            // With the default arguments, sound is reset and infinite mode is kept; the skip and
            // home paths pass true for both.
            if (resetSoundSettings)
            {
                AltSFXToggle.noDisplayStuffInInspectorHolderForSwitchingSoundsUponRestartOnLose = false;

                // Puts the icon back to sprite 0 while unmuting both sources.
                if (soundImage != null)
                    soundImage.sprite = soundSprite[0];

                SoundManager.instance.levelSelectorSignal.sound.mute = false;
                SoundManager.instance.bgrSource.mute = false;
            }

            // All three bonuses lose their counters and activation flags here, which is why
            // NextLevelButton saves and restores the flags around this call.
            SlowMotionBonus.slowMotionBonusCounter = 0;
            SlowMotionBonus.activateSlowMotionBonus = false;

            SpeedUpBonus.speedUpBonusCounter = 0;
            SpeedUpBonus.activateSpeedUpBonus = false;

            ClearObstaclesBlockadeBonus.clearObstaclesBonusCounter = 0;
            ClearObstaclesBlockadeBonus.activateClearObstaclesBonus = false;

            if (resetInfiniteSettingsAndScore)
            {
                // Locks infinite mode again and writes the initial maximum lives back to storage.
                ApplicationModel.infiniteModeisUnlocked = false;

                ApplicationModel.varsController.setInt(ApplicationModel.PLAYER_INITIAL_MAX_LIVES_VAR_STRING, ApplicationModel.PLAYER_INITIAL_MAX_LIVES);
            }
        }

        /// <summary>
        /// Loads the level menu asynchronously and resets the time scale right away; once the load
        /// is done, it mutes the LevelSelectorSignal found in the new scene by setting its volume
        /// to 0.
        /// </summary>
        IEnumerator GoToLevelMenu()
        {
            AsyncOperation async = SceneManager.LoadSceneAsync(levelMenu);
            Time.timeScale = 1.0f;
            yield return async;

            var levelSelectorSignal = GameObject.Find("LevelSelectorSignal");
            levelSelectorSignal.GetComponent<LevelSelectorSignal>().sound.volume = 0.0f;
        }
    }
}
