// Stands in for UnityEngine.AudioListener: the ears of the scene; pause holds every audio source.
namespace UnityEngine
{
	public class AudioListener : Behaviour
	{
		static AudioListener()
		{
			EngineHost.s_OnReset += () => pause = false;
		}

		public static bool pause { get; set; }
	}
}
