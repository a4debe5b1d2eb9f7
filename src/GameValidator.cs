using UnityEngine;

/// <summary>
/// Checks of the screen's state.
/// </summary>
public static class GameValidator
{
	/// <summary>
	/// True while a hint (GenericHelpers.ShowHint) shows in the bottom panel.
	/// </summary>
	public static bool bottomPanelHasHint()
	{
		GameObject bottomPanel = GameObject.Find("Bottom Panel");
		return bottomPanel != null && bottomPanel.transform.Find("Hint") != null;
	}
}
