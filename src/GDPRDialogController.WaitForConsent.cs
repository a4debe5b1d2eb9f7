using System.Collections;
using UnityEngine;

public partial class GDPRDialogController
{
	/// <summary>
	/// Shows the dialog if it should show on start, waits until the choice is broadcast, then hands
	/// it to every screen.
	/// </summary>
	private IEnumerator WaitForConsent()
	{
		CheckIfShouldAutoShowDialog();

		while (isVisible || gdprChoice == null)
		{
			yield return null;
		}

		foreach (ScreenController screen in FindObjectsOfType<ScreenController>())
		{
			screen.OnGDPRChanged(gdprChoice);
		}
	}
}
