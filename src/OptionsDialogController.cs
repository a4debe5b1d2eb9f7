/*
 * Options dialog that keeps its sound and music toggles in step with AudioManager and dispatches
 * button clicks by name. The clicks close the dialog, toggle sound or music, open fan pages,
 * switch the UI variation, or request map packs through reward videos. Start and Update copy the
 * audio state into the toggles, while the click handlers change that state through AudioManager
 * and then save user data. Hiding through the one-argument Show also saves. Buttons that no branch
 * handles, and the map pack button, are passed on to the base handler.
 */
using System;
using UnityEngine;

public class OptionsDialogController : GenericDialogController
{
  public ToggleButton mSoundToggle;
  public ToggleButton mMusicToggle;
  public GameObject mTurnOnMusicButton;
  public GameObject mTurnOffMusicButton;
  public GameObject mBgrParticleAnimationButton;
  public GameObject playerNameFeild;

  public override void Start()
  {
    if (this.mRowVertialLayoutGroup != null)
    {
      // Spacing is 70 at a height of 720 and scales linearly, so 1080 gives 105, with a floor of
      // 10.
      this.mRowVertialLayoutGroup.spacing = (float) (70.0 * ((double) Config.Get().height / 720.0));
      if (this.mRowVertialLayoutGroup.spacing < 10.0)
        this.mRowVertialLayoutGroup.spacing = 10f;
    }
    base.Start();
    this.mSoundToggle.isOn = AudioManager.Get().soundOn;
    this.mMusicToggle.isOn = AudioManager.Get().musicOn;
    // The label names the action a press would take: "turn on" while sound is off, "turn off"
    // while it is on.
    if (this.mSoundToggle.GetComponentInChildren<GenericLabel>() != null)
      this.mSoundToggle.GetComponentInChildren<GenericLabel>().SetText(!this.mSoundToggle.isOn ? TextHelper.GetStringWithCapitalOnlyFirstLetter(BundleStringTable.Get(DataLoader.GetString("ST_BUTTON_TURN_ON"))) : TextHelper.GetStringWithCapitalOnlyFirstLetter(BundleStringTable.Get(DataLoader.GetString("ST_BUTTON_TURN_OFF"))));
    this.tag = " Options ";
    // The icon widening below happens only on Android.
    if (Application.platform != RuntimePlatform.Android)
      return;
    Transform toggleIcons = this.mSoundToggle.transform.Find("Indicator").Find("Toggle Icons");
    toggleIcons.GetComponent<RectTransform>().sizeDelta = new Vector2(toggleIcons.GetComponent<RectTransform>().sizeDelta.x * 1.2f, toggleIcons.GetComponent<RectTransform>().sizeDelta.y);
    // GetComponentsInChildren also returns the Toggle Icons rect itself, so that rect is widened
    // twice: a width of 100 becomes 144, while each child becomes 120.
    foreach (RectTransform iconTransform in toggleIcons.GetComponentsInChildren<RectTransform>())
      iconTransform.sizeDelta = new Vector2(iconTransform.sizeDelta.x * 1.2f, iconTransform.sizeDelta.y);
  }

  public void TriggerUnpause()
  {
    // Gameplay is unpaused only when the screen component reports a running level; the dialog is
    // hidden and deactivated either way.
    if (this.gameObject.GetComponent<ScreenController>().isInGame)
      this.gameObject.GetComponent<ScreenController>().UnpauseGamePlay();
    this.Show(false);
    this.gameObject.SetActive(false);
  }

  public override void Awake()
  {
    base.Awake();
  }

  public virtual void Show(bool shouldShow)
  {
    // Closing saves the settings before the dialog hides.
    if (!shouldShow)
      UserInfomation.Get().SaveData(true, true);
    this.Show(shouldShow, true);
  }

  public override void Update()
  {
    // The exact type comparison limits this resync to this class itself, so subclasses skip it; it
    // picks up audio changes made elsewhere.
    if (this.GetType() == typeof (OptionsDialogController) && this.mSoundToggle.isOn != AudioManager.Get().soundOn)
      this.mSoundToggle.isOn = AudioManager.Get().soundOn;
    if (this.GetType() == typeof (OptionsDialogController) && this.mMusicToggle.isOn != AudioManager.Get().musicOn)
      this.mMusicToggle.isOn = AudioManager.Get().musicOn;
    base.Update();
  }

  public void TurnOnSound(bool shouldTurnOn)
  {
    AudioManager.Get().TurnOnSound(shouldTurnOn);
    // Same action-label rule as in Start, based on the requested state.
    if (this.mSoundToggle.GetComponentInChildren<GenericLabel>() != null)
      this.mSoundToggle.GetComponentInChildren<GenericLabel>().SetText(!shouldTurnOn ? TextHelper.GetStringWithFirstLetterCapital(BundleStringTable.Get(DataLoader.GetString("ST_BUTTON_TURN_ON"))) : TextHelper.GetStringWithFirstLetterCapital(BundleStringTable.Get(DataLoader.GetString("ST_BUTTON_TURN_OFF"))));
    // The toggle sound plays only when sound has just been turned on, so it can be heard.
    if (!shouldTurnOn)
      return;
    AudioManager.Get().PlaySound(SoundKey.ToogleButton);
  }

  public void TurnOnMusic(bool shouldTurnOn)
  {
    AudioManager.Get().TurnOnMusic(shouldTurnOn);
    // The particle animation button's visibility follows the stored preference.
    if ((bool) this.mBgrParticleAnimationButton)
      this.mBgrParticleAnimationButton.SetActive(user_preference.shouldTurnOnParticleAnimation);
    if (shouldTurnOn)
      AudioManager.Get().PlaySound(SoundKey.ToogleButton);
    // Reading the state back from AudioManager leaves the toggle showing the state actually
    // reached.
    this.mMusicToggle.isOn = AudioManager.Get().musicOn;
  }

  public override void HandleButtonPreClick(GenericButton button)
  {
  }

  public override void HandleButtonClick(GenericButton button)
  {
    MonoBehaviour.print((object) (button.name + " clicked !!!!"));
    string buttonName = button.name;
    // The close button is matched anywhere in the name and the others by prefix, checked in this
    // order.
    if (buttonName.Contains("OptionsDialogCloseButton"))
    {
      // The close button always hides the dialog and unpauses a level; the previous screen comes
      // back only outside a level or while a cross-promotion ad shows.
      this.TriggerUnpause();
      if (!this.gameObject.GetComponent<ScreenController>().isInGame || AdManager.Get().isCrossPromotionAdShowing)
      {
        if (UserInfomation.Get().prevScreenController != null)
          UserInfomation.Get().prevScreenController.Show(true);
      }
      // User data is saved here only when SimpleSceneScreenController.Get returns an object.
      if (!(SimpleSceneScreenController.Get() != null))
        return;
      UserInfomation.Get().SaveData(true, true);
    }
    else if (buttonName.StartsWith("OptionsDialogTurnOffSoundButton"))
    {
      // Each toggle flips the current AudioManager state and saves at once.
      this.TurnOnSound(!AudioManager.Get().soundOn);
      UserInfomation.Get().SaveData(true, true);
    }
    else if (buttonName.StartsWith("OptionsDialogNoAlterMapsPackButton"))
    {
      Watcher.Get().Watch(WatcherStat.DialogOptions, WatcherButton.NoAlterMaps, WatcherAction.Click);
      AdvertisementManager.OpenFanPage2(PackType.AlterWorld);
    }
    else if (buttonName.StartsWith("OptionsDialogTurnOffMusicButton"))
    {
      this.TurnOnMusic(!AudioManager.Get().musicOn);
      UserInfomation.Get().SaveData(true, true);
    }
    else if (buttonName.StartsWith("OptionsDialogMoreGamesButton"))
    {
      Watcher.Get().Watch(WatcherStat.DialogOptions, WatcherButton.MoreGames, WatcherAction.Click);
      UserInfomation.Get().SaveData(true, true);
      if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
      {
        MonoBehaviour.print((object) (button.name + " :to be opened an url"));
      }
      else
      {
        MonoBehaviour.print((object) (button.name + " :to be opened an url"));
        MonoBehaviour.print((object) ("moregame.." + DateTime.Now.ToFileTime().ToString()));
      }
    }
    else if (buttonName.StartsWith("OptionUIRestore"))
    {
      // The recorded stat depends on the variation before the switch: 0 logs inverse, any other
      // value logs restore.
      Watcher.Get().Watch(WatcherStat.DialogOptions, UIVariationHelper.mParent.mUIInVariation == 0 ? WatcherButton.UIVariationInverse : WatcherButton.UIVariationRestore, WatcherAction.Click);
      UIVariationHelper.mParent.HandleListButtonsSecond();
      // Re-showing with the current visibility refreshes the dialog after the variation change.
      this.Show(this.isShowing, true);
    }
    else if (buttonName.StartsWith("OptionsDialogFacebookButton"))
    {
      Watcher.Get().Watch(WatcherStat.DialogOptions, WatcherButton.Follow, WatcherAction.Click);
      AdvertisementManager.OpenFanPage2(PackType.Facebook);
    }
    else
    {
      // The music player button is consumed here and never reaches the base handler.
      if (buttonName.StartsWith("OptionsMusicPlayerButton"))
        return;
      if (buttonName.StartsWith("GetMorePackButton"))
      {
        Watcher.Get().Watch(WatcherStat.DialogOptions, WatcherButton.MapPack, WatcherAction.Click);
        // Map packs 0 to 2 each request a reward video with a callback that does nothing; any
        // other id goes through the Unity video ad path.
        switch (Config.Get().mapPackId)
        {
          case 0:
            WatchVideoManager.Watch(RewardType.MAP_PACK_0_RETURN_TILE, (Action<bool>) (success => {}));
            break;
          case 1:
            WatchVideoManager.Watch(RewardType.MAP_PACK_1_RETURN_TILE, (Action<bool>) (success => {}));
            break;
          case 2:
            WatchVideoManager.Watch(RewardType.MAP_PACK_2_RETURN_TILE, (Action<bool>) (success => {}));
            break;
          default:
            MonoBehaviour.print((object) "Show Unity Video Ads Reward");
            // The request flag is cleared before the ad is shown.
            Config.Get().getMorePackRequestVid = false;
            AdManager.Get().HandlerSimpleUnityVideoAds(AdsRewardType.UNITY_VIDEO_ADS_MAP_PACK_REWARD, (Action<bool>) (ok =>
            {
              // An ad that reports failure changes nothing.
              if (!ok)
                return;
              AdManager.Get().HideSimpleUnityVideoAds();
              MonoBehaviour.print((object) "Show Unity Video Ads Reward 11  222");
              // A successful ad adds a ticket using the configured request code, then shows the
              // slot machine dialog if it exists and is hidden, and refreshes it.
              TicketManager.Get().Add(Config.Get().getMorePackRequestCode());
              SlotMachineDialog.isRollSlot = false;
              if (!(SlotMachineDialog.Get() != null))
                return;
              if (!SlotMachineDialog.Get().isShowing)
                SlotMachineDialog.Get().Show(true, true);
              SlotMachineDialog.Get().RefreshUI();
            }));
            break;
        }
      }
      // Every button not handled above reaches this call, including the map pack button after its
      // request.
      base.HandleButtonClick(button);
    }
  }
}
