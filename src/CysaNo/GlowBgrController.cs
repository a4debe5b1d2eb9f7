/*
 * A Unity component that holds two particle system references, a start color and an enabled flag;
 * every method here has an empty body.
 */
using UnityEngine;

namespace CysaNo
{
	public class GlowBgrController : MonoBehaviour
	{
		public void SetEnabled(bool isEnabled)
		{
		}

		public void Restart()
		{
		}

		public void Awake()
		{
		}

		public void SetColor(Color color, Color bgrColor)
		{
		}

		private void Update()
		{
		}

		public ParticleSystem glowParticleSystem;

		public ParticleSystem bgrLightParticleSystem;

		public Color startColor;

		public bool isEnabled;
	}
}
