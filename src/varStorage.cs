/*
 * Reads and writes ints in PlayerPrefs, saving after each write; a key never set reads as 0.
 */
using UnityEngine;

public static class varStorage
{
	public static void setInt(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	public static int getInt(string key)
	{
		return PlayerPrefs.GetInt(key, 0);
	}
}
