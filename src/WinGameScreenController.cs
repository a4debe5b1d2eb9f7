/*
 * Win screen that waits until it is showing as its previous screen's next screen with no
 * transition running. It then hides that previous screen and saves its user data; button clicks
 * are only logged.
 */
using UnityEngine;

public class WinGameScreenController : ScreenController
{
  public override void Start()
  {
    base.Start();
    if (!(this.mBackButton != null) || !(this.mBackButton.mTitle != null))
      return;
    this.mBackButton.mTitle.SetText(ParseDefaultConfig.Get().getBackButtonText());
  }

  private void Update()
  {
    // Returns while a transition object is set, while no previous screen exists or it points
    // elsewhere as next, or while this screen is hidden.
    if (this.mTransitioningObject != null || this.mPrevScreenController == null || (this.mPrevScreenController.mNextScreenController != this || !this.isShowing))
      return;
    this.mPrevScreenController.Show(false);
    // The previous screen is hidden before its data is saved with argument 3.
    this.mPrevScreenController.SaveUserData(3);
  }

  public override void HandleButtonClick(GenericButton button)
  {
    MonoBehaviour.print("winscreen: " + button.name);
  }
}
