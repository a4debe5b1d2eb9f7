// Stands in for UnityEngine.GUI: nothing is drawn; Button answers true once after EngineHost.ClickGUIButton(text).
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUI
	{
		internal static readonly List<string> s_Pending = new List<string>();
		internal static readonly List<string> s_Clicks = new List<string>();

		public static bool Button(Rect position, string text)
		{
			return s_Clicks.Remove(text);
		}
	}
}
