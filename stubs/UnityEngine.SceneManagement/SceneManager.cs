// Stands in for UnityEngine.SceneManagement.SceneManager: no scene files; a load (at the end of the frame, as in Unity) destroys the objects not kept with DontDestroyOnLoad and makes the named scene active (a scene loaded by index is named by its index).
namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
		public static Scene GetActiveScene()
		{
			return new Scene { m_Name = EngineHost.s_Scene };
		}

		public static void LoadScene(string sceneName)
		{
			EngineHost.LoadScene(sceneName, null);
		}

		public static void LoadScene(int sceneBuildIndex)
		{
			EngineHost.LoadScene(sceneBuildIndex.ToString(), null);
		}

		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			var op = new AsyncOperation();
			EngineHost.LoadScene(sceneName, op);
			return op;
		}
	}
}
