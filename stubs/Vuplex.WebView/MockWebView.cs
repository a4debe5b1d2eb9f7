// Stand-in for Vuplex's MockWebView: renders nothing, records what it was asked to load; a script answers with ScriptResults[script], else "".
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Vuplex.WebView
{
	public class MockWebView : IWebView
	{
		public static readonly Dictionary<string, string> ScriptResults = new Dictionary<string, string>();

		public readonly List<string> LoadedUrls = new List<string>();
		public readonly List<string> LoadedHtml = new List<string>();

		static MockWebView()
		{
			UnityEngine.EngineHost.s_OnReset += () => ScriptResults.Clear();
		}

		public void LoadUrl(string url)
		{
			LoadedUrls.Add(url);
		}

		public void LoadHtml(string html)
		{
			LoadedHtml.Add(html);
		}

		public Task<string> ExecuteJavaScript(string javaScript)
		{
			string result;
			return Task.FromResult(ScriptResults.TryGetValue(javaScript, out result) ? result : "");
		}
	}
}
