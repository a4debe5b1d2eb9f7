/*
 * Mutes sound effects and music on two audio sources of its own object, starting from the saved
 * settings; Get makes a lasting instance on first use.
 */
using UnityEngine;

/// <summary>
/// Sound effects and music switches; their state starts from the saved player settings.
/// </summary>
public class AudioManager : MonoBehaviour
{
	private static AudioManager mInstance;

	public bool soundOn = true;
	public bool musicOn = true;

	private AudioSource mSoundSource;
	private AudioSource mMusicSource;

	/// <summary>
	/// With no instance yet, AddComponent runs Awake at once, so the new object's sources exist
	/// before it is returned and kept.
	/// </summary>
	public static AudioManager Get()
	{
		if (mInstance == null)
		{
			GameObject holder = new GameObject("AudioManager");
			DontDestroyOnLoad(holder);
			mInstance = holder.AddComponent<AudioManager>();
		}
		return mInstance;
	}

	void Awake()
	{
		// Only the first AudioManager becomes the one Get returns; a later one still builds its
		// own sources.
		if (mInstance == null)
			mInstance = this;
		mSoundSource = gameObject.AddComponent<AudioSource>();
		mMusicSource = gameObject.AddComponent<AudioSource>();
		// Defaulting to 1 means sound and music start on when the player never saved a choice.
		TurnOnSound(PlayerPrefs.GetInt(UserInfomation.SOUND_ON_KEY, 1) == 1);
		TurnOnMusic(PlayerPrefs.GetInt(UserInfomation.MUSIC_ON_KEY, 1) == 1);
	}

	public void TurnOnSound(bool shouldTurnOn)
	{
		soundOn = shouldTurnOn;
		mSoundSource.mute = !shouldTurnOn;
	}

	public void TurnOnMusic(bool shouldTurnOn)
	{
		musicOn = shouldTurnOn;
		mMusicSource.mute = !shouldTurnOn;
	}

	public void PlaySound(SoundKey soundKey)
	{
		AudioClip clip = GetSound(soundKey);
		// Besides the mute, soundOn is checked, and a clip that failed to load is skipped.
		if (soundOn && clip != null)
			mSoundSource.PlayOneShot(clip);
	}

	/// <summary>
	/// Clips are loaded from Resources/Sounds, named like their key.
	/// </summary>
	public AudioClip GetSound(SoundKey soundKey)
	{
		// The key's enum name makes the path, so a clip must be named exactly like its key;
		// otherwise null.
		return Resources.Load<AudioClip>("Sounds/" + soundKey);
	}
}
