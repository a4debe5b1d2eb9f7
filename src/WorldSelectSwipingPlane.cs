/*
 * World-select swiping plane that scrolls a grid to a chosen item and tells the Kim character and
 * WorldSelectScreenController when the scroll ends. focusToGameObject sets mAutomoveTweening when
 * it starts an automove, and OnDoneTweening clears it. Only those tweens resume Kim's suspended
 * action.
 */
using UnityEngine;

public class WorldSelectSwipingPlane : SwipingPlane
{
  public void SetTweenFlagToFalse()
  {
    this.mAutomoveTweening = false;
  }

  public override void OnDoneTweening()
  {
    // Without a Kim object nothing happens here, including the world update.
    if (!(this.mKimObject != null))
      return;
    if (this.mAutomoveTweening)
    {
      this.mKimObject.GetComponent<KimController>().ResumeNextAction();
      this.mAutomoveTweening = false;
    }
    WorldSelectScreenController.Get().UpdateSelectedWorld();
  }

  public override void focusToGameObject(GameObject targetGameObject)
  {
    this.HandleButtonClick();
    this.SetTweenFlagToFalse();
    if (targetGameObject == null)
      return;
    GameObject realGameObject = this.mGridLayout.GetRealGameObject(this.mGridLayout.GetItemLayoutIndexOf(targetGameObject));
    // The target counts as not visible when its real grid object is inactive in the hierarchy; the
    // tween object is checked the same way.
    if ((realGameObject == this.mTweenObject ? (!this.mTweenObject.activeInHierarchy ? null : this.mTweenObject) : (!realGameObject.activeInHierarchy ? null : realGameObject)) == null)
    {
      if (!this.IsValidGridAt(this.mGridLayout.GetItemLayoutIndexOf(targetGameObject)))
        return;
      // An inactive target is moved into the grid directly, and the end of the move is signalled
      // at once without a tween.
      this.mGridLayout.MoveItemIn(this.mGridLayout.GetItemLayoutIndexOf(targetGameObject), 3);
      this.OnDoneTweening();
    }
    else
    {
      // Kim's next action waits until the tween ends, when OnDoneTweening resumes it.
      if (this.mKimObject != null)
        this.mKimObject.GetComponent<KimController>().SuspendNextAction(this.mGridLayout.GetItemLayoutIndexOf(targetGameObject));
      this.mAutomoveTweening = true;
      this.ContinueAutomove();
      // Distances of 5 or less stop after starting the automove, without the centering animation.
      if (this.mDeltaGridScrollView <= 5)
        return;
      this.mState = SwipingState.AUTO_MOVE_TO_CENTER;
      this.mTargetGridMarginTop = this.mGridLayout.GetItemLayoutIndexOf(targetGameObject);
      // The frame count grows with the scroll distance, which quick focus halves first: 90 gives
      // 16 * 90 / 45 = 32, or 16 with quick focus, and 60 gives 21 after integer division; the
      // result is then held between 16 and 32.
      this.mDeltaAnimationFrame = !this.mQuickFocus ? 16 * this.mDeltaGridScrollView / 45 : 16 * (this.mDeltaGridScrollView / 2) / 45;
      if (this.mDeltaAnimationFrame < 16)
        this.mDeltaAnimationFrame = 16;
      if (this.mDeltaAnimationFrame > 32)
        this.mDeltaAnimationFrame = 32;
      this.mAnimationProgress = 0;
      this.mOffsetGridDescriptionMarginTop = this.mGridDescriptionMarginTop + this.mOffsetGridDescriptionMarginTop;
    }
  }
}
