// Stands in for UnityEngine.SceneManagement.Scene: the name of the active scene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		internal string m_Name;

		public string name { get { return m_Name; } }
	}
}
