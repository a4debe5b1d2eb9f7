using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A button that zooms in while pressed and zooms out on release; the click is handled once the
/// zoom-out is done, and only if the mouse went up over the button.
/// </summary>
public class RubberButton : GenericButton
{
	public float zoomScale = 1.15f;

	public float zoomDuration = 0.1f;

	public bool handleOnMouseUpAsButton = true;

	public bool mBuildIn;

	public bool mBuildOut;

	public GenericLabel mLabel;

	protected bool mReleasedAsButton;

	private Coroutine mZoom;

	public override void Awake()
	{
		base.Awake();
		if (mBuildIn && gameObject.activeInHierarchy)
			StartCoroutine(ZoomInButton(0f, zoomDuration));
	}

	public override void handleMouseDown()
	{
		base.handleMouseDown();
		mReleasedAsButton = false;
		ZoomIn();
	}

	public override void OnMouseUp()
	{
		if (!mIsClicked)
			return;
		mIsClicked = false;
		ZoomOut();
	}

	public void OnMouseUpAsButton()
	{
		if (handleOnMouseUpAsButton)
			mReleasedAsButton = true;
	}

	public virtual void ZoomIn()
	{
		Zoom(mOriginalScale * zoomScale, false);
	}

	public virtual void ZoomOut()
	{
		Zoom(mOriginalScale, true);
	}

	/// <summary>
	/// Ends a press: the click handler runs if the release counted as a press of the button.
	/// </summary>
	public virtual void DoneZoomOut()
	{
		bool isPress = mReleasedAsButton;
		mReleasedAsButton = false;
		if (isPress)
			InvokeClickHandler();
	}

	public void SetButtonInputEnable(bool isEnabled)
	{
		clickable = isEnabled;
	}

	public IEnumerator Wait(float seconds, Action action)
	{
		yield return new WaitForSeconds(seconds);
		action();
	}

	private void Zoom(Vector3 targetScale, bool isZoomOut)
	{
		if (mZoom != null)
			StopCoroutine(mZoom);
		mZoom = null;
		if (!gameObject.activeInHierarchy)
		{
			transform.localScale = targetScale;
			if (isZoomOut)
				EndPress();
			return;
		}
		mZoom = StartCoroutine(ZoomTo(targetScale, isZoomOut));
	}

	private IEnumerator ZoomTo(Vector3 targetScale, bool isZoomOut)
	{
		Vector3 startScale = transform.localScale;
		float elapsed = 0f;
		while (elapsed < zoomDuration)
		{
			yield return null;
			// Unscaled, so that a press completes while play is paused.
			elapsed += Time.unscaledDeltaTime;
			transform.localScale = Vector3.Lerp(startScale, targetScale, Mathf.Clamp01(elapsed / zoomDuration));
		}
		transform.localScale = targetScale;
		mZoom = null;
		if (isZoomOut)
			EndPress();
	}

	// The press is released whether or not an override of DoneZoomOut calls the base.
	private void EndPress()
	{
		ReleasePress();
		DoneZoomOut();
	}
}
