/*
 * Button that opens the options dialog once its zoom-out animation finishes, pausing the current
 * game screen first. Clicks are refused while a SimpleSceneScreenController screen reports that it
 * cannot take them.
 */
using UnityEngine;

public class OptionsButton : RubberButton
{
  public GameObject optionsDialog;

  public override void Start()
  {
    this.SetButtonInputEnable(true);
    if (!(this.mLabel != null))
      return;
    this.mLabel.SetText(TextHelper.GetStringWithFirstLetterCapital(BundleStringTable.Get(DataLoader.GetString("ST_BUTTON_OPTIONS"))));
  }

  public override void Awake()
  {
    // The build-in and build-out flags are cleared before base.Awake, so they are already false
    // when it runs.
    this.mBuildIn = false;
    this.mBuildOut = false;
    base.Awake();
  }

  public override bool IsValidClick()
  {
    // Any other screen type always allows the click.
    return !ScreenController.Is(typeof (SimpleSceneScreenController)) || SimpleSceneScreenController.Get().CanClick();
  }

  public override void DoneZoomOut()
  {
    if (this.optionsDialog == null)
      return;
    if (ScreenController.Is(typeof (BaseGameSceneScreenController)))
    {
      // On a base game screen the dialog opens only during play.
      if (!BaseGameSceneScreenController.Get().isInGame)
        return;
      BaseGameSceneScreenController.Get().PauseGamePlay();
      this.optionsDialog.GetComponent<OptionsDialogController>().Show(true, true);
    }
    else
    {
      if (!ScreenController.Is(typeof (SimpleSceneScreenController)))
        return;
      SimpleSceneScreenController.Get().PauseGamePlay();
      // While the help-image flag is set, this click pauses and clears the flag without opening
      // the dialog; a later click opens it.
      if (!SimpleSceneScreenController.Get().mShowHelpImageAtFirst)
        this.optionsDialog.GetComponent<OptionsDialogController>().Show(true, true);
      else
        SimpleSceneScreenController.Get().mShowHelpImageAtFirst = false;
    }
  }
}
