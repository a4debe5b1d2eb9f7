using System;
using UnityEngine;

/// <summary>
/// End-of-race dialog of the game screen: shows the coins bonus when asked, and hands its closing to onComplete.
/// </summary>
public class EndLevelDialogController : GenericDialogController
{
	public bool showCoinsBonus;
	public Action onComplete;

	public override void Show(bool shouldShow, bool shouldAdjustPosition)
	{
		base.Show(shouldShow, shouldAdjustPosition);
		GameObject coinsBonus = FindChild(gameObject, "CoinsBonus");
		if (coinsBonus != null)
			coinsBonus.SetActive(shouldShow && showCoinsBonus);
	}

	/// <summary>
	/// Any button closes the dialog through onComplete.
	/// </summary>
	public override void HandleButtonClick(GenericButton button)
	{
		if (onComplete != null)
			onComplete();
	}
}
