// Stands in for UnityEngine.UI.Text: a UI label holding its string and font size.
namespace UnityEngine.UI
{
	public class Text : Graphic
	{
		private string m_Text = "";

		public virtual string text
		{
			get { return m_Text; }
			set { m_Text = value ?? ""; }
		}

		public int fontSize { get; set; } = 14;
	}
}
