// Stands in for UnityEngine.Application: platform and language from EngineHost; OpenURL and Quit are recorded there.
namespace UnityEngine
{
	public sealed class Application
	{
		public static RuntimePlatform platform { get { return EngineHost.s_Platform; } }
		public static SystemLanguage systemLanguage { get { return EngineHost.SystemLanguage; } }
		public static string identifier { get { return EngineHost.Identifier; } }
		public static string loadedLevelName { get { return EngineHost.s_Scene; } }

		public static bool isEditor
		{
			get
			{
				RuntimePlatform p = EngineHost.s_Platform;
				return p == RuntimePlatform.WindowsEditor || p == RuntimePlatform.OSXEditor || p == RuntimePlatform.LinuxEditor;
			}
		}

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
