// Stands in for UnityEngine.Application: platform and language from EngineHost, a new project's identifier; OpenURL and Quit are recorded there.
namespace UnityEngine
{
	public sealed class Application
	{
		public static RuntimePlatform platform { get { return EngineHost.s_Platform; } }
		public static SystemLanguage systemLanguage { get { return EngineHost.SystemLanguage; } }
		public static string identifier { get { return "com.DefaultCompany.Game"; } }
		public static string loadedLevelName { get { return EngineHost.s_Scene; } }

		public static void OpenURL(string url)
		{
			EngineHost.OpenURL(url);
		}

		public static void Quit()
		{
			EngineHost.QuitRequested = true;
		}
	}
}
