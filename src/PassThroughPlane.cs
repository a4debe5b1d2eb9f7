using UnityEngine;

/// <summary>
/// A plane that takes mouse and touch drags as a scroll position (x) and a target for it
/// (targetLerpX); over a grid of items it can also move by itself to an item.
/// </summary>
public class PassThroughPlane : MonoBehaviour
{
	public bool isHandlingTouchInput;

	public float x;

	public float previousX;

	public float targetLerpX;

	public float diffLerp;

	public float dragStep = 1f;

	public GameObject focusedGameObject;

	public SwipingGridLayout mGridLayout;

	public GameObject mTweenObject;

	public GameObject mKimObject;

	public SwipingState mState = SwipingState.IDLE;

	public bool mAutomoveTweening;

	public bool mQuickFocus;

	public int mDeltaGridScrollView;

	public int mTargetGridMarginTop;

	public int mGridDescriptionMarginTop;

	public int mOffsetGridDescriptionMarginTop;

	public int mDeltaAnimationFrame;

	public int mAnimationProgress;

	public virtual void Start()
	{
		previousX = x;
		targetLerpX = x;
	}

	public virtual void OnMouseDown()
	{
	}

	public virtual void OnMouseDrag()
	{
	}

	public virtual void OnMouseUp()
	{
	}

	public void handleUpDrag()
	{
		MoveLerpTarget(dragStep);
	}

	public void handleDownDrag()
	{
		MoveLerpTarget(-dragStep);
	}

	/// <summary>
	/// A button press on the plane stops the drag where it is.
	/// </summary>
	public void HandleButtonClick()
	{
		targetLerpX = x;
		diffLerp = 0f;
	}

	public bool IsValidGridAt(int index)
	{
		return mGridLayout != null && index >= 0 && index < mGridLayout.Count;
	}

	/// <summary>
	/// Goes on with the automatic move from where it stopped; its distance is the number of worlds
	/// between Kim's world and the one she is held for.
	/// </summary>
	public void ContinueAutomove()
	{
		mState = SwipingState.AUTO_MOVE;
		KimController kim = mKimObject != null ? mKimObject.GetComponent<KimController>() : null;
		if (kim != null)
			mDeltaGridScrollView = Mathf.Abs(kim.targetWorldIndex - kim.worldIndex);
	}

	/// <summary>
	/// x moves to targetLerpX over a quarter second after a drag or a focus sets it. An automatic
	/// move ends at the next frame; the move to centre runs mDeltaAnimationFrame frames, bringing
	/// the grid to mTargetGridMarginTop. Either then reports OnDoneTweening.
	/// </summary>
	private void LateUpdate()
	{
		if (diffLerp > 0f)
		{
			x = Mathf.MoveTowards(x, targetLerpX, 4f * diffLerp * Time.deltaTime);
			if (x == targetLerpX)
				diffLerp = 0f;
		}
		if (mState == SwipingState.IDLE)
			return;
		if (mState == SwipingState.AUTO_MOVE_TO_CENTER)
		{
			mAnimationProgress++;
			int framesLeft = mDeltaAnimationFrame - mAnimationProgress;
			if (framesLeft > 0)
			{
				mGridDescriptionMarginTop += (mTargetGridMarginTop - mGridDescriptionMarginTop) / (framesLeft + 1);
				return;
			}
			mGridDescriptionMarginTop = mTargetGridMarginTop;
		}
		mState = SwipingState.IDLE;
		SendMessage("OnDoneTweening");
	}

	private void MoveLerpTarget(float delta)
	{
		targetLerpX += delta;
		diffLerp = Mathf.Abs(targetLerpX - x);
	}
}
