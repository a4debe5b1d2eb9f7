// Stand-in for Vuplex's IWebView: the web view the prefabs hold.
using System.Threading.Tasks;

namespace Vuplex.WebView
{
	public interface IWebView
	{
		void LoadUrl(string url);

		void LoadHtml(string html);

		Task<string> ExecuteJavaScript(string javaScript);
	}
}
