using UnityEngine;

/// <summary>
/// The player's progress: whole numbers stored under the keys below.
/// </summary>
public static class PlayerDataManager
{
	public const string LEVELS_DONE = "LevelsDone";
	public const string MAX_LEVEL = "MaxLevel";
	public const string MAX_TUTORIAL_LEVEL = "MaxTutorialLevel";
	public const string NUMBER_OF_CARROTS = "NumberOfCarrots";
	public const string NUMBER_OF_CARROTS_IAPS = "NumberOfCarrotsIAPs";
	public const string LEVELS_STAT_LAST_LEVEL_INDEX = "LevelsStatLastLevelIndex";

	/// <summary>
	/// 0 when nothing is stored under the key.
	/// </summary>
	public static int getData(string key)
	{
		return PlayerPrefs.GetInt(key, 0);
	}

	public static void setData(string key, int value, bool saveNow = false)
	{
		PlayerPrefs.SetInt(key, value);
		if (saveNow)
		{
			PlayerPrefs.Save();
		}
	}
}
