using UnityEngine;

/// <summary>
/// The player's session: the screen shown before the current one, the source for UI sounds, and the saving of the
/// player's settings.
/// </summary>
public class UserInfomation : MonoBehaviour
{
	public const string SOUND_ON_KEY = "SoundOn";
	public const string MUSIC_ON_KEY = "MusicOn";

	private static UserInfomation mInstance;

	public ScreenController prevScreenController;
	public AudioSource objSound;

	public static UserInfomation Get()
	{
		if (mInstance == null)
		{
			GameObject holder = new GameObject("UserInfomation");
			DontDestroyOnLoad(holder);
			mInstance = holder.AddComponent<UserInfomation>();
		}
		return mInstance;
	}

	void Awake()
	{
		if (mInstance == null)
			mInstance = this;
		if (objSound == null)
			objSound = gameObject.AddComponent<AudioSource>();
	}

	/// <summary>
	/// Stores the sound and music switches when asked, and writes the prefs to disk when asked.
	/// </summary>
	public void SaveData(bool shouldSaveSettings, bool shouldWriteToDisk)
	{
		if (shouldSaveSettings)
		{
			PlayerPrefs.SetInt(SOUND_ON_KEY, AudioManager.Get().soundOn ? 1 : 0);
			PlayerPrefs.SetInt(MUSIC_ON_KEY, AudioManager.Get().musicOn ? 1 : 0);
		}
		if (shouldWriteToDisk)
			PlayerPrefs.Save();
	}
}
