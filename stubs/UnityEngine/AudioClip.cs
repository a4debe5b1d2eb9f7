// Stands in for UnityEngine.AudioClip: its length in samples and frequency; no sound.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		AudioClip()
		{
		}

		public int samples { get; private set; }
		public int frequency { get; private set; }

		public float length
		{
			get { return frequency == 0 ? 0f : (float)samples / frequency; }
		}

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, frequency = frequency };
		}
	}
}
