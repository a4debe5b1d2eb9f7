// Stands in for UnityEngine.SceneManagement.SceneManager: no scene files; a load (at the end of the frame, as in Unity)
// destroys the objects not kept with DontDestroyOnLoad and makes the named scene active. A scene loaded by
// index is named by its index.
namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
		public static Scene GetActiveScene()
		{
			return new Scene { m_Name = EngineHost.s_Scene, m_BuildIndex = EngineHost.s_SceneIndex };
		}

		public static void LoadScene(string sceneName)
		{
			EngineHost.LoadScene(sceneName, -1, null);
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			EngineHost.LoadScene(sceneBuildIndex.ToString(), sceneBuildIndex, null);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			var op = new AsyncOperation();
			EngineHost.LoadScene(sceneName, -1, op);
			return op;
		}

		public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
		{
			var op = new AsyncOperation();
			EngineHost.LoadScene(sceneBuildIndex.ToString(), sceneBuildIndex, op);
			return op;
		}
	}
}
