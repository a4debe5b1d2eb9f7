// Stand-in for Vuplex's Web: clearing the stored data of every web view (there is none; the calls are counted).
namespace Vuplex.WebView
{
	public static class Web
	{
		public static int ClearAllDataCalls;

		static Web()
		{
			UnityEngine.EngineHost.s_OnReset += () => ClearAllDataCalls = 0;
		}

		public static void ClearAllData()
		{
			ClearAllDataCalls++;
		}
	}
}
