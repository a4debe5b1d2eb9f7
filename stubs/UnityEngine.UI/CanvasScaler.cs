// Stands in for UnityEngine.UI.CanvasScaler: holds how a canvas matches the screen's width or height.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class CanvasScaler : UIBehaviour
	{
		public float matchWidthOrHeight { get; set; }
	}
}
