/*
 * Lost-level dialog built on GenericDialogController. Start scales the row spacing with screen
 * height, and SetMessage fills the info text with one of two localized strings picked at random.
 * HandleButtonClick routes clicks by button-name prefix to hide the dialog, destroy it, or return
 * to the previous screen.
 */
using UnityEngine;

public class LostLevelDialogController : GenericDialogController
{
  public override void Start()
  {
    if (this.mRowVertialLayoutGroup != null)
    {
      // Spacing is 110 at a height of 720 and scales linearly, so 1080 gives 165; very small
      // heights are held at 10.
      this.mRowVertialLayoutGroup.spacing = (float) (110.0 * ((double) Config.Get().height / 720.0));
      if (this.mRowVertialLayoutGroup.spacing < 10.0)
        this.mRowVertialLayoutGroup.spacing = 10f;
    }
    base.Start();
    this.tag = " Lost Level ";
  }

  public void SetMessage()
  {
    if (this.gameObject == null)
      return;
    GameObject infoTextObject = GenericDialogController.FindChild(this.gameObject, "Info Text (Text)");
    if (infoTextObject == null)
      return;
    UnityEngine.UI.Text infoText = infoTextObject.GetComponent<UnityEngine.UI.Text>();
    if (!(infoText != null))
      return;
    // Range with int arguments excludes the upper bound, so each of the two keys is chosen half
    // the time.
    infoText.text = BundleStringTable.Get(DataLoader.GetString(UnityEngine.Random.Range(0, 2) == 0 ? "ST_LOST_LEVEL_NO_ALTER_MAPS" : "ST_LOST_LEVEL_NO_ALTER_MAPS1"));
  }

  public void Show(bool shouldShow, bool shouldAdjustPosition, string message)
  {
    this.Show(shouldShow, shouldAdjustPosition);
  }

  public override void HandleButtonClick(GenericButton button)
  {
    if (button.name.StartsWith("LostLevelDialogCloseButton") || button.name.StartsWith("LostLevelDialogCloseButton"))
      this.Show(false);
    else if (button.name.StartsWith("WatchVideoAds"))
    {
      // Records the click under the current map pack id before the dialog hides and its object is
      // destroyed.
      Watcher.Get().Watch(WatcherStat.MapPackPopup, Config.Get().mapPackId.ToString(), WatcherAction.Click);
      this.Show(false);
      Object.Destroy(this.gameObject);
    }
    else
    {
      // Any other button hides this dialog, reshows the previous screen and clears that screen's
      // mBehind.
      this.Show(false);
      UserInfomation.Get().prevScreenController.Show(true, true);
      MonoBehaviour.print((object) "show share dialog !!!!");
      UserInfomation.Get().prevScreenController.mBehind = null;
    }
  }
}
