// Stands in for UnityEngine.UI.ScrollRect: a scroll view holding its wheel sensitivity.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class ScrollRect : UIBehaviour
	{
		public float scrollSensitivity { get; set; } = 1f;
		public float horizontalNormalizedPosition { get; set; }
	}
}
