// Stands in for UnityEngine.SceneManagement.Scene: the name and build index of a loaded scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_Name;
		internal int m_BuildIndex;

		public string name { get { return m_Name; } }
		public int buildIndex { get { return m_BuildIndex; } }
		public bool isLoaded { get { return m_Name != null; } }

		public bool IsValid()
		{
			return m_Name != null;
		}
	}
}
