using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of the dialogs: showing activates a dialog; it is hidden by scale, so it keeps running while hidden.
/// </summary>
public class GenericDialogController : IButtonHandler
{
	public delegate void EndLevelDialogControllerEvent();

	public bool isShowing;

	public string explanationText;

	public VerticalLayoutGroup mRowVertialLayoutGroup;

	protected Vector3 mShownScale = Vector3.one;

	/// <summary>
	/// The first object named childName below parent, inactive ones included; null if none.
	/// </summary>
	public static GameObject FindChild(GameObject parent, string childName)
	{
		foreach (Transform child in parent.GetComponentsInChildren<Transform>(true))
		{
			if (child.gameObject != parent && child.name == childName)
				return child.gameObject;
		}
		return null;
	}

	public virtual void Awake()
	{
		mShownScale = transform.localScale;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Show(bool shouldShow, bool shouldAdjustPosition = true)
	{
		isShowing = shouldShow;
		if (shouldShow)
			gameObject.SetActive(true);
		transform.localScale = shouldShow ? mShownScale : Vector3.zero;
		if (shouldShow && shouldAdjustPosition)
			transform.localPosition = new Vector3(0f, 0f, transform.localPosition.z);
		if (shouldShow)
			onShowingAnimationCompleted();
	}

	/// <summary>
	/// Shows the dialog with the given title and message in its "Title" and "Message" texts.
	/// </summary>
	public void Show(string title, string message)
	{
		SetText("Title", title);
		SetText("Message", message);
		Show(true);
	}

	public virtual void onShowingAnimationCompleted()
	{
	}

	public virtual void HandleButtonClick(Controllers.GenericButton button)
	{
	}

	private void SetText(string childName, string value)
	{
		GameObject child = FindChild(gameObject, childName);
		if (child == null)
			return;
		Text text = child.GetComponent<Text>();
		if (text != null)
			text.text = value;
	}
}
