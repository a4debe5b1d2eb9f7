/*
 * A Unity player component whose Start, Update, collision handler and static constructor all have
 * empty bodies here; its public fields, exposed to the Inspector, pair each sound clip with an
 * alternate clip and hold vertical positions, a fall distance and a checkpoint time.
 */
using UnityEngine;

namespace CysaNo
{
	public class PlayerHexa : MonoBehaviour
	{
		private void Start()
		{
		}

		public void InitAfterBlocksAreReady()
		{
		}

		private void Update()
		{
		}

		private void OnCollisionEnter2D(Collision2D other)
		{
		}

		static PlayerHexa()
		{
		}

		public AudioClip playerSpawnSound;

		public AudioClip altPlayerSpawnSound;

		public AudioClip playerFallSound;

		public AudioClip altPlayerFallSound;

		public AudioClip playerWinSound;

		public AudioClip altPlayerWinSound;

		public AudioClip collisionSound;

		public AudioClip altCollisionSound;

		private Rigidbody2D mybody;

		public ParticleSystem collisionParticle;

		private BlockSpawner infiniteModeBlockSpawner;

		private SoundFxManager soundFXManager;

		public float startingY;

		public float fallDistance;

		public float checkPointYPos;

		public float distanceCheckpointTimeInSeconds;

		/// <summary>
		/// Static, so a single value is shared by every PlayerHexa instance.
		/// </summary>
		public static bool shouldUseAltSound;
	}
}
