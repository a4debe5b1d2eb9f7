// Stands in for UnityEngine.UI.Selectable: the base of the UI controls, which can be made non-interactable.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		public bool interactable { get; set; } = true;
	}
}
