using UnityEngine;

namespace Controllers
{
	/// <summary>
	/// The button type of the Binairo dialogs (BinairoMobile.EndLevelDialogController).
	/// </summary>
	public class GenericButton : MonoBehaviour
	{
	}
}
