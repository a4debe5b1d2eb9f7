using UnityEngine;

/// <summary>
/// The game's three audio sources: music, effects and voice.
/// </summary>
public class SoundController : MonoBehaviour
{
	public AudioSource audioSource;

	public AudioSource audio2Source;

	public AudioSource audio3Source;

	private void Awake()
	{
		GlobalVariables.soundController = this;
	}
}
