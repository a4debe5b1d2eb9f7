// Stands in for UnityEngine.UI.Graphic: the colour of a UI element and the RectTransform it lays out on.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(RectTransform))]
	public abstract class Graphic : UIBehaviour
	{
		private Color m_Color = Color.white;

		public virtual Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		public RectTransform rectTransform
		{
			get { return transform as RectTransform ?? GetComponent<RectTransform>(); }
		}

		// Nothing is drawn, so there is nothing to rebuild.
		public virtual void SetAllDirty() { }
	}
}
