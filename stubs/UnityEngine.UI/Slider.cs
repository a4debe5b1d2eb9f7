// Stands in for UnityEngine.UI.Slider: a value kept between minValue and maxValue.
namespace UnityEngine.UI
{
	public class Slider : Selectable
	{
		private float m_MinValue;
		private float m_MaxValue = 1f;
		private float m_Value;

		public float minValue
		{
			get { return m_MinValue; }
			set { m_MinValue = value; Set(m_Value); }
		}

		public float maxValue
		{
			get { return m_MaxValue; }
			set { m_MaxValue = value; Set(m_Value); }
		}

		public virtual float value
		{
			get { return m_Value; }
			set { Set(value); }
		}

		private void Set(float input)
		{
			m_Value = Mathf.Clamp(input, m_MinValue, m_MaxValue);
		}
	}
}
