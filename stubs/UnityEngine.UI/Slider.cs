// Stands in for UnityEngine.UI.Slider: a value kept between 0 and 1 (the default range).
namespace UnityEngine.UI
{
	public class Slider : Selectable
	{
		private float m_Value;

		public virtual float value
		{
			get { return m_Value; }
			set { m_Value = Mathf.Clamp01(value); }
		}
	}
}
