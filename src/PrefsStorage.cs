using UnityEngine;

/// <summary>
/// Stored strings, kept in PlayerPrefs.
/// </summary>
public class PrefsStorage
{
	public bool HasKey(string key)
	{
		return PlayerPrefs.HasKey(key);
	}

	public string GetString(string key)
	{
		return PlayerPrefs.GetString(key);
	}

	public void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
		PlayerPrefs.Save();
	}
}
