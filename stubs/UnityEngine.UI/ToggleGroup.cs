// Stands in for UnityEngine.UI.ToggleGroup: a group of toggles (named only).
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ToggleGroup : UIBehaviour
	{
	}
}
