using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance;

	public AudioSource bgrSource;

	public AudioSource sfxSource;

	public AudioClip[] clips;

	public LevelSelectorSignal levelSelectorSignal;

	public string gameWonSound = "GameWon";

	public string gameLostSound = "GameLost";

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// Plays the clip of that name from clips on sfxSource; an unknown name is logged and nothing plays.
	/// </summary>
	public void PlayClipByName(string clipName)
	{
		foreach (AudioClip clip in clips)
		{
			if (clip != null && clip.name == clipName)
			{
				sfxSource.clip = clip;
				sfxSource.Play();
				return;
			}
		}
		Debug.LogWarning("SoundManager: no clip named " + clipName);
	}
}
