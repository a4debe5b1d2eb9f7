using System.Collections;
using UnityEngine;

/// <summary>
/// A button on a collider: a press (mouse down, then mouse up) is handed to the nearest
/// IButtonHandler above the button, HandleButtonPreClick first, then HandleButtonClick.
/// </summary>
public class GenericButton : MonoBehaviour
{
	public enum Type
	{
		GENERIC_BUTTON,
		OK_BUTTON,
		NEXT_BUTTON,
		LOCKED_BUTTON,
		CURRENT_UNLOCKED_BUTTON,
		GENERIC_REFRESH,
		GENERIC_ADD_SCORE
	}

	public Type buttonType;

	public bool clickable = true;

	public int pageNumber;

	// A Hashtable, as its callers read a missing key as null.
	public Hashtable buttonData = new Hashtable();

	public GenericLabel mTitle;

	public bool mLocked;

	protected bool mIsClicked;

	protected Vector3 mOriginalScale = Vector3.one;

	protected IButtonHandler mButtonHandler;

	// The button the mouse pressed; no other button can be pressed until its press is handled.
	private static GenericButton sPressedButton;

	public virtual void Awake()
	{
		mOriginalScale = transform.localScale;
	}

	public virtual void Start()
	{
		mButtonHandler = FindButtonHandler();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// True unless a press of another button than the one on gameObject is still being handled.
	/// </summary>
	public static bool CanClick(GameObject gameObject)
	{
		return sPressedButton == null || !sPressedButton.gameObject.activeInHierarchy || sPressedButton.gameObject == gameObject;
	}

	public virtual bool IsValidClick()
	{
		return true;
	}

	public bool getLock()
	{
		return mLocked;
	}

	public bool isClicked()
	{
		return mIsClicked;
	}

	public virtual void OnMouseDown()
	{
		if (!clickable || !IsValidClick() || !CanClick(gameObject))
			return;
		sPressedButton = this;
		handleMouseDown();
	}

	public virtual void handleMouseDown()
	{
		mIsClicked = true;
	}

	public virtual void OnMouseUp()
	{
		if (!mIsClicked)
			return;
		mIsClicked = false;
		InvokeClickHandler();
		ReleasePress();
	}

	public virtual void HandleKeyDownFromNonTouch()
	{
	}

	public virtual void InvokeClickHandler()
	{
		if (mButtonHandler == null)
			mButtonHandler = FindButtonHandler();
		if (mButtonHandler == null)
			return;
		mButtonHandler.HandleButtonPreClick(this);
		mButtonHandler.HandleButtonClick(this);
	}

	/// <summary>
	/// Grows the button from nothing to its own scale over duration seconds, after delay seconds.
	/// </summary>
	public IEnumerator ZoomInButton(float delay, float duration)
	{
		transform.localScale = Vector3.zero;
		if (delay > 0f)
			yield return new WaitForSeconds(delay);
		float elapsed = 0f;
		while (elapsed < duration)
		{
			elapsed += Time.deltaTime;
			transform.localScale = Vector3.Lerp(Vector3.zero, mOriginalScale, Mathf.Clamp01(elapsed / duration));
			yield return null;
		}
		transform.localScale = mOriginalScale;
	}

	protected void ReleasePress()
	{
		if (sPressedButton == this)
			sPressedButton = null;
	}

	protected IButtonHandler FindButtonHandler()
	{
		return GetComponentInParent<IButtonHandler>();
	}
}
