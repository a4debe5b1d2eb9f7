// Stand-in for TextMesh Pro's TextMeshProUGUI: a UI Graphic holding its text.
using UnityEngine.UI;

namespace TMPro
{
	public class TextMeshProUGUI : Graphic
	{
		private string m_text = "";

		public string text
		{
			get { return m_text; }
			set { m_text = value; }
		}
	}
}
