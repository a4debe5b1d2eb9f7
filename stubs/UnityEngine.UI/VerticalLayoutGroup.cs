// Stands in for UnityEngine.UI.VerticalLayoutGroup: holds the spacing between the rows it lays out.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class VerticalLayoutGroup : UIBehaviour
	{
		public float spacing { get; set; }
	}
}
