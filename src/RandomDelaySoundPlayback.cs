/*
 * Plays a random clip from sounds over and over, at a fixed interval picked once at Start.
 */
using UnityEngine;

public class RandomDelaySoundPlayback : MonoBehaviour
{
	public AudioClip[] sounds;

	public float minDelayInSeconds;

	public float maxDelayInSeconds;

	public float initialDelayInSeconds = 1f;

	private void Start()
	{
		// The bounds are rounded to whole seconds, and integer Random.Range excludes the max.
		// Example: 2.4 and 5.6 become 2 and 6, so the interval is 2 to 5 seconds.
		base.InvokeRepeating("PlaySound", this.initialDelayInSeconds, (float)Random.Range(int.Parse(this.minDelayInSeconds.ToString("0")), int.Parse(this.maxDelayInSeconds.ToString("0"))));
	}

	private void PlaySound()
	{
		AudioController.my.PlaySound(this.sounds[Random.Range(0, this.sounds.Length)], 1f);
	}
}
