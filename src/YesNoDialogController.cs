using System;
using UnityEngine;

/// <summary>
/// A dialog with a yes and a no button; yes runs the action it was shown with.
/// </summary>
public class YesNoDialogController : GenericDialogController
{
	private Action mOnYes;

	/// <summary>
	/// Offers free coins; onYes runs when the player takes the offer.
	/// </summary>
	public void ShowFreeCoinOption(Action onYes)
	{
		mOnYes = onYes;
		Show(true);
	}

	public override void HandleButtonClick(GenericButton button)
	{
		Action onYes = mOnYes;
		mOnYes = null;
		Show(false);
		if (button.buttonType == GenericButton.Type.OK_BUTTON && onYes != null)
			onYes();
	}
}
