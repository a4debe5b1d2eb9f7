/*
 * Checks the lost-level, options, tutorial, quit and volume dialogs. Each dialog is built on an
 * inactive object and woken, then driven through HandleButtonClick with buttons from Btn, followed
 * by assertions on screen visibility, pause state, audio settings and PlayerPrefs entries. Go and
 * Btn come from ScreenTests through the static using. Many checks read PlayerPrefs counters named
 * "Watcher.<area>.<button>.Click". Because state lives in statics and PlayerPrefs, every test
 * begins with EngineHost.Reset.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static ScreenTests;

public class DialogTests
{
	static LostLevelDialogController LostDialog(out GameObject go)
	{
		// The rows layout group is assigned before activation, so the dialog's Start already has
		// it when it sets the spacing.
		go = Go("LostDialog");
		go.SetActive(false);
		var dialog = go.AddComponent<LostLevelDialogController>();
		dialog.mRowVertialLayoutGroup = Go("Rows", go).AddComponent<VerticalLayoutGroup>();
		go.SetActive(true);
		EngineHost.Frame();
		return dialog;
	}

	// An active options dialog; the screen controller beside it says whether a level is in play.
	static OptionsDialogController Options(out Text soundLabel, out ScreenController screen)
	{
		var go = Go("OptionsDialog");
		go.SetActive(false);
		// The screen controller beside the dialog is returned so a test can mark a level as in
		// play. The sound toggle's child carries a GenericLabel and a Text, through which the
		// "Turn on" or "Turn off" wording is read.
		screen = go.AddComponent<ScreenController>();
		var dialog = go.AddComponent<OptionsDialogController>();
		dialog.mSoundToggle = Go("Sound", go).AddComponent<ToggleButton>();
		dialog.mMusicToggle = Go("Music", go).AddComponent<ToggleButton>();
		var label = Go("Label", dialog.mSoundToggle.gameObject);
		label.AddComponent<GenericLabel>();
		soundLabel = label.AddComponent<Text>();
		go.SetActive(true);
		EngineHost.Frame();
		return dialog;
	}

	static AudioClip Sound(SoundKey key)
	{
		var clip = AudioClip.Create(key.ToString(), 4410, 1, 44100, false);
		// Registers the clip under "Sounds/" plus the key, so a played sound can be matched by
		// reference in PlayedClips.
		EngineHost.RegisterResource("Sounds/" + key, clip);
		return clip;
	}

	[Fact]
	public void LostDialog_SpacesRowsByScreenHeight_AtLeastTen()
	{
		EngineHost.Reset();
		var dialog = LostDialog(out _);
		// At the default screen the spacing is expected at 165. On a 100 × 40 screen, running
		// Start again drops it to the floor of 10.
		Assert.Equal(165f, dialog.mRowVertialLayoutGroup.spacing, 3);

		EngineHost.SetScreen(100, 40);
		dialog.Start();
		Assert.Equal(10f, dialog.mRowVertialLayoutGroup.spacing);
	}

	[Fact]
	public void LostDialog_SetMessage_PicksOneOfTheTwoLostTexts()
	{
		EngineHost.Reset();
		var dialog = LostDialog(out GameObject go);
		var info = Go("Info Text (Text)", go).AddComponent<Text>();
		var expected = new HashSet<string> {
			BundleStringTable.Get(DataLoader.GetString("ST_LOST_LEVEL_NO_ALTER_MAPS")),
			BundleStringTable.Get(DataLoader.GetString("ST_LOST_LEVEL_NO_ALTER_MAPS1")) };
		var seen = new HashSet<string>();
		// Thirty calls must show both lost texts and nothing else; the prefix checks confirm that
		// translated text is shown rather than raw keys.
		for (int i = 0; i < 30; i++)
		{
			dialog.SetMessage();
			seen.Add(info.text);
		}
		Assert.Equal(expected, seen);
		Assert.DoesNotContain(seen, text => text.StartsWith("ST_") || text.StartsWith("lost_level"));
	}

	[Fact]
	public void LostDialog_Buttons_CloseOrReturnToPreviousScreenOrWatchVideo()
	{
		EngineHost.Reset();
		var previous = Go("Map").AddComponent<ScreenController>();
		previous.Show(false, false);
		previous.mBehind = Go("Behind");
		UserInfomation.Get().prevScreenController = previous;
		var dialog = LostDialog(out _);
		dialog.Show(true);

		// Close hides only the dialog, while Retry also shows prevScreenController and clears its
		// mBehind.
		dialog.HandleButtonClick(Btn("LostLevelDialogCloseButton"));
		Assert.False(dialog.isShowing);
		Assert.False(previous.isShowing);

		dialog.Show(true);
		dialog.HandleButtonClick(Btn("Retry"));
		Assert.False(dialog.isShowing);
		Assert.True(previous.isShowing);
		Assert.Null(previous.mBehind);

		// With map pack 4, the video button destroys the dialog within a frame and counts one
		// click under a key carrying the pack id.
		Config.Get().mapPackId = 4;
		dialog.HandleButtonClick(Btn("WatchVideoAds"));
		EngineHost.Frame();
		Assert.True(dialog == null);
		Assert.Equal(1, PlayerPrefs.GetInt("Watcher.MapPackPopup.4.Click"));
	}

	[Fact]
	public void OptionsDialog_TogglesFollowAudioManager_AtStartAndEachFrame()
	{
		EngineHost.Reset();
		// Music saved as off makes the music toggle start off, while sound, which has no saved
		// value, starts on with the label "Turn off".
		PlayerPrefs.SetInt(UserInfomation.MUSIC_ON_KEY, 0);
		var dialog = Options(out Text soundLabel, out _);
		Assert.True(dialog.mSoundToggle.isOn);
		Assert.False(dialog.mMusicToggle.isOn);
		Assert.Equal("Turn off", soundLabel.text);

		// One frame after AudioManager changes, both toggles mirror it, which shows the dialog
		// reads it every frame.
		AudioManager.Get().TurnOnSound(false);
		AudioManager.Get().TurnOnMusic(true);
		EngineHost.Frame();
		Assert.False(dialog.mSoundToggle.isOn);
		Assert.True(dialog.mMusicToggle.isOn);
	}

	[Fact]
	public void OptionsDialog_SoundAndMusicButtonsFlipAndSave_ClickSoundOnlyWhenTurningOn()
	{
		EngineHost.Reset();
		var click = Sound(SoundKey.ToogleButton);
		var dialog = Options(out Text soundLabel, out _);

		// Turning sound off saves 0, changes the label to "Turn on" and plays no click. Turning it
		// back on plays the ToogleButton clip, so the click sounds only when sound is being turned
		// on.
		dialog.HandleButtonClick(Btn("OptionsDialogTurnOffSoundButton"));
		Assert.False(AudioManager.Get().soundOn);
		Assert.Equal(0, PlayerPrefs.GetInt(UserInfomation.SOUND_ON_KEY, 1));
		Assert.Equal("Turn on", soundLabel.text);
		Assert.DoesNotContain(click, EngineHost.PlayedClips);

		// The music button saves 0 under MUSIC_ON_KEY and turns the music toggle off.
		dialog.HandleButtonClick(Btn("OptionsDialogTurnOffMusicButton"));
		Assert.False(AudioManager.Get().musicOn);
		Assert.False(dialog.mMusicToggle.isOn);
		Assert.Equal(0, PlayerPrefs.GetInt(UserInfomation.MUSIC_ON_KEY, 1));

		dialog.HandleButtonClick(Btn("OptionsDialogTurnOffSoundButton"));
		Assert.True(AudioManager.Get().soundOn);
		Assert.Equal("Turn off", soundLabel.text);
		Assert.Contains(click, EngineHost.PlayedClips);
	}

	[Fact]
	public void OptionsDialog_Close_OutsideLevel_SavesHidesAndShowsPreviousScreen()
	{
		EngineHost.Reset();
		var previous = Go("Menu").AddComponent<ScreenController>();
		previous.Show(false, false);
		UserInfomation.Get().prevScreenController = previous;
		var dialog = Options(out _, out _);
		dialog.Show(true, true);

		// Outside a level, closing saves the settings, deactivates the dialog and shows
		// prevScreenController.
		dialog.HandleButtonClick(Btn("OptionsDialogCloseButton"));

		Assert.False(dialog.isShowing);
		Assert.False(dialog.gameObject.activeSelf);
		Assert.True(previous.isShowing);
		Assert.True(PlayerPrefs.HasKey(UserInfomation.SOUND_ON_KEY));
	}

	[Fact]
	public void OptionsDialog_Close_InLevel_HidesAndUnpausesWithoutThePreviousScreen()
	{
		EngineHost.Reset();
		var ads = Go("Ads").AddComponent<AdManager>();
		var previous = Go("Menu").AddComponent<ScreenController>();
		previous.Show(false, false);
		UserInfomation.Get().prevScreenController = previous;
		var dialog = Options(out _, out ScreenController screen);
		// In a level, closing unpauses and restores timeScale 1 but leaves the previous screen
		// hidden; with a cross-promotion ad showing, the previous screen is shown as well.
		screen.isInGame = true;
		screen.PauseGamePlay();
		dialog.Show(true, true);

		dialog.HandleButtonClick(Btn("OptionsDialogCloseButton"));
		Assert.False(dialog.isShowing);
		Assert.False(screen.isPaused);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(previous.isShowing);

		screen.PauseGamePlay();
		dialog.Show(true, true);
		ads.isCrossPromotionAdShowing = true;
		dialog.HandleButtonClick(Btn("OptionsDialogCloseButton"));
		Assert.False(dialog.isShowing || screen.isPaused);
		Assert.True(previous.isShowing);
	}

	[Fact]
	public void OptionsDialog_LinkButtons_OpenPagesAndAreWatched()
	{
		EngineHost.Reset();
		AdvertisementManager.openedFanPages.Clear();
		var dialog = Options(out _, out _);

		// Only the first two buttons add fan pages, in click order. Each button also counts under
		// its own Watcher key, named Follow or NoAlterMaps rather than after the button.
		dialog.HandleButtonClick(Btn("OptionsDialogNoAlterMapsPackButton"));
		dialog.HandleButtonClick(Btn("OptionsDialogFacebookButton"));
		dialog.HandleButtonClick(Btn("OptionsDialogMoreGamesButton"));

		Assert.Equal(new[] { PackType.AlterWorld, PackType.Facebook }, AdvertisementManager.openedFanPages);
		foreach (string button in new[] { "NoAlterMaps", "Follow", "MoreGames" })
			Assert.Equal(1, PlayerPrefs.GetInt("Watcher.DialogOptions." + button + ".Click"));
		Assert.True(PlayerPrefs.HasKey(UserInfomation.SOUND_ON_KEY));
	}

	[Fact]
	public void OptionsDialog_UIRestore_SwitchesVariationBothWays()
	{
		EngineHost.Reset();
		var helper = Go("Lists").AddComponent<UIVariationHelper>();
		var item = Go("Item", helper.gameObject);
		item.transform.localPosition = new Vector3(120, 5, 0);
		var dialog = Options(out _, out _);
		dialog.Show(true, true);

		// Each press flips mUIInVariation between 0 and 1. Entering the variation mirrors the
		// item's x from 120 to -120 and keeps the dialog open, and the two directions count under
		// separate keys.
		dialog.HandleButtonClick(Btn("OptionUIRestore"));
		Assert.Equal(1, helper.mUIInVariation);
		Assert.Equal(-120f, item.transform.localPosition.x);
		Assert.True(dialog.isShowing);
		Assert.Equal(1, PlayerPrefs.GetInt("Watcher.DialogOptions.UIVariationInverse.Click"));

		dialog.HandleButtonClick(Btn("OptionUIRestore"));
		Assert.Equal(0, helper.mUIInVariation);
		Assert.Equal(1, PlayerPrefs.GetInt("Watcher.DialogOptions.UIVariationRestore.Click"));
	}

	[Fact]
	public void OptionsDialog_GetMorePack_VideoPerPack_UnityVideoAddsTicketOnlyWhenWatched()
	{
		EngineHost.Reset();
		WatchVideoManager.requestedRewards.Clear();
		var ads = Go("Ads").AddComponent<AdManager>();
		var slotGo = Go("SlotMachine");
		slotGo.SetActive(false);
		var slot = slotGo.AddComponent<SlotMachineDialog>();
		var tickets = Go("Tickets Text", slotGo).AddComponent<Text>();
		slotGo.SetActive(true);
		var dialog = Options(out _, out _);

		Config.Get().mapPackId = 2;
		// Pack 2 requests its MAP_PACK_2_RETURN_TILE reward and makes no AdManager call.
		dialog.HandleButtonClick(Btn("GetMorePackButton"));
		Assert.Equal(new[] { RewardType.MAP_PACK_2_RETURN_TILE }, WatchVideoManager.requestedRewards);
		Assert.Empty(ads.calls);

		Config.Get().mapPackId = 7;
		// For pack 7 with getMorePackRequestVid set, the flag is cleared, but without a watched
		// video no ticket is added and the slot machine stays hidden.
		Config.Get().getMorePackRequestVid = true;
		dialog.HandleButtonClick(Btn("GetMorePackButton"));
		Assert.False(Config.Get().getMorePackRequestVid);
		Assert.Equal(0, TicketManager.Get().count);
		Assert.False(slot.isShowing);

		// With videoWatched set, a ticket is saved for pack 7 and the slot machine opens showing
		// 1. The MapPack counter reaches 3, one per press.
		ads.videoWatched = true;
		dialog.HandleButtonClick(Btn("GetMorePackButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("Tickets.MAP_PACK_7"));
		Assert.True(slot.isShowing);
		Assert.Equal("1", tickets.text);
		Assert.Equal(3, PlayerPrefs.GetInt("Watcher.DialogOptions.MapPack.Click"));
	}

	static OptionsButton OptionsBtn(out Text label, out OptionsDialogController dialog)
	{
		dialog = Options(out _, out _);
		dialog.Show(false, false);
		var go = Go("OptionsButton");
		go.SetActive(false);
		var button = go.AddComponent<OptionsButton>();
		button.optionsDialog = dialog.gameObject;
		button.mLabel = Go("Label", go).AddComponent<GenericLabel>();
		label = button.mLabel.gameObject.AddComponent<Text>();
		// clickable is set false before waking, to show that waking in a game scene turns it back
		// on.
		button.clickable = false;
		go.SetActive(true);
		EngineHost.Frame();
		return button;
	}

	[Fact]
	public void OptionsButton_InGameScene_PressPausesAndOpensDialogOnlyWhileLevelInPlay()
	{
		EngineHost.Reset();
		var scene = Go("GameScene").AddComponent<BaseGameSceneScreenController>();
		var button = OptionsBtn(out Text label, out var dialog);
		Assert.True(button.clickable);
		Assert.Equal("Options", label.text);

		// DoneZoomOut does nothing while no level is in play. With isInGame set, a press and
		// release without up-as-button pauses the game and opens the dialog within 0.5 s.
		button.DoneZoomOut();
		Assert.False(dialog.isShowing);
		Assert.False(scene.isPaused);

		scene.isInGame = true;
		button.SendMessage("OnMouseDown");
		button.SendMessage("OnMouseUp");
		EngineHost.RunSeconds(0.5f);
		Assert.True(scene.isPaused);
		Assert.True(dialog.isShowing);
	}

	[Fact]
	public void OptionsButton_InSimpleScene_HelpImageFirst_ThenDialog()
	{
		EngineHost.Reset();
		var scene = Go("SimpleScene").AddComponent<SimpleSceneScreenController>();
		scene.mShowHelpImageAtFirst = true;
		var button = OptionsBtn(out _, out var dialog);
		Assert.True(button.IsValidClick());

		// With the help image pending, the first zoom-out pauses, clears the flag and blocks
		// further clicks without opening the dialog; the next zoom-out opens it.
		button.DoneZoomOut();
		Assert.True(scene.isPaused);
		Assert.False(scene.mShowHelpImageAtFirst);
		Assert.False(dialog.isShowing);
		Assert.False(button.IsValidClick());

		button.DoneZoomOut();
		Assert.True(dialog.isShowing);
	}

	[Fact]
	public void TutorialDialog_HiddenAtStart_OpensOnPlayer_ClosesOnClickAfterGuard()
	{
		EngineHost.Reset();
		var open = Sound(SoundKey.TutorialPanelOpen);
		var go = Go("Tutorial");
		go.SetActive(false);
		go.AddComponent<ScreenController>();
		var tutorial = go.AddComponent<TutorialDialogsController>();
		var first = Go("Tutorial 1", go);
		var second = Go("Tutorial 2", go);
		go.SetActive(true);
		EngineHost.Frame();
		// A zero scale after waking means the tutorial starts hidden.
		Assert.Equal(Vector3.zero, go.transform.localScale);

		var stranger = Go("Stranger").AddComponent<BoxCollider>();
		// A collider without the Player tag is ignored; the Player-tagged one opens the tutorial
		// and plays the TutorialPanelOpen clip.
		tutorial.OnTriggerEnter(stranger);
		Assert.False(tutorial.isShowing);
		var player = Go("Player");
		player.tag = "Player";
		tutorial.OnTriggerEnter(player.AddComponent<BoxCollider>());
		Assert.True(tutorial.isShowing);
		Assert.Contains(open, EngineHost.PlayedClips);

		// A mouse up right after opening is ignored; after 1.6 s a mouse up closes the tutorial
		// and counts under the True key.
		tutorial.OnMouseUp();
		Assert.True(tutorial.isShowing);
		EngineHost.RunSeconds(1.6f);
		tutorial.OnMouseUp();
		Assert.False(tutorial.isShowing);
		Assert.Equal(1, PlayerPrefs.GetInt("Watcher.TutorialDialog.True.Click"));

		// Show with a child's name activates only that child; an unknown name falls back to the
		// first child.
		tutorial.Show(true, false, "Tutorial 2");
		Assert.False(first.activeSelf);
		Assert.True(second.activeSelf);
		tutorial.Show(true, false, "Unknown");
		Assert.True(first.activeSelf);
		Assert.False(second.activeSelf);
	}

	[Fact]
	public void UnityUIOptionsDialog_OpensOnEnable_NoCloses_YesQuits_TextsSet()
	{
		EngineHost.Reset();
		var go = Go("QuitDialog");
		go.SetActive(false);
		var dialog = go.AddComponent<UnityUIOptionsDialog>();
		dialog.dialogAnimator = go.AddComponent<Animator>();
		var yes = Go("YesButton", go).AddComponent<Button>();
		var no = Go("NoButton", go).AddComponent<Button>();
		var title = Go("TitleText", go).AddComponent<Text>();
		var question = Go("QuestionText", go).AddComponent<Text>();
		go.SetActive(true);
		// Enabling the dialog sets the animator's isOpen. No clears it without requesting quit,
		// and Yes requests quit.
		Assert.True(dialog.dialogAnimator.GetBool("isOpen"));

		dialog.SetTitleText("Quit");
		dialog.SetText("Leave the game?");
		Assert.Equal("Quit", title.text);
		Assert.Equal("Leave the game?", question.text);
		no.onClick.Invoke();
		Assert.False(dialog.dialogAnimator.GetBool("isOpen"));
		Assert.False(EngineHost.QuitRequested);
		yes.onClick.Invoke();
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void VolumeSlider_TakesVolumeOfNamedHoldersSource()
	{
		EngineHost.Reset();
		var holder = Go("Music");
		holder.SetActive(false);
		holder.AddComponent<AudioSource>().volume = 0.9f;
		holder.AddComponent<AudioSource>().volume = 0.4f;
		holder.AddComponent<AudioSourceHolder>();
		holder.SetActive(true);
		var go = Go("Slider");
		go.SetActive(false);
		var slider = go.AddComponent<Slider>();
		var volume = go.AddComponent<UnityUIVolumeSlider>();
		// After a frame, the slider takes the volume of source index 1, which is 0.4, from the
		// holder named Music.
		volume.audioSourceHolderName = "Music";
		volume.audioSourceIndex = 1;
		go.SetActive(true);
		EngineHost.Frame();

		Assert.Equal(0.4f, slider.value, 3);
	}
}
