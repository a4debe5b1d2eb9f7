// Stands in for UnityEngine.ParticleSystem: whether it is playing (no particles).
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play(bool withChildren = true)
		{
			foreach (ParticleSystem system in Systems(withChildren))
				system.isPlaying = true;
		}

		public void Stop(bool withChildren = true)
		{
			foreach (ParticleSystem system in Systems(withChildren))
				system.isPlaying = false;
		}

		private ParticleSystem[] Systems(bool withChildren)
		{
			return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
		}
	}
}
