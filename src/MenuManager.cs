using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The menus' state across scenes: the selected level, the number of levels, scene loads, and the
/// services (such as ads) kept on the menu's own object.
/// </summary>
public static class MenuManager
{
	public const string PREF_KEY_LAST_LEVEL_SKIPPED = "LastLevelSkipped";
	private const string PREF_KEY_SELECTED_LEVEL = "SelectedLevel";

	private static int selectedLevel = -1;
	private static readonly Dictionary<int, int> levelCounts = new Dictionary<int, int>();
	private static GameObject menuObject;

	/// <summary>
	/// Until a level is selected in this run, the stored selection (0 if none).
	/// </summary>
	public static int getSelectedLevel()
	{
		if (selectedLevel < 0)
		{
			selectedLevel = PlayerDataManager.getData(PREF_KEY_SELECTED_LEVEL);
		}
		return selectedLevel;
	}

	public static void setSelectedLevel(int level)
	{
		setSelectedLevel(level, false, false);
	}

	/// <summary>
	/// store keeps the selection for the next run; saveNow writes it out at once.
	/// </summary>
	public static void setSelectedLevel(int level, bool store, bool saveNow)
	{
		selectedLevel = level;
		if (store)
		{
			PlayerDataManager.setData(PREF_KEY_SELECTED_LEVEL, level, saveNow);
		}
	}

	public static void setLevelCount(int count, int worldNumber)
	{
		levelCounts[worldNumber] = count;
	}

	/// <summary>
	/// The levels of all worlds.
	/// </summary>
	public static int getLevelCount()
	{
		int count = 0;
		foreach (int worldCount in levelCounts.Values)
		{
			count += worldCount;
		}
		return count;
	}

	public static void LoadSceneWithLoader(string sceneName)
	{
		LoadingScreen.FadeOut(sceneName);
	}

	/// <summary>
	/// The menu's component of type T, added the first time it is asked for.
	/// </summary>
	public static T GetComponent<T>() where T : Component
	{
		if (menuObject == null)
		{
			menuObject = new GameObject("MenuManager");
			Object.DontDestroyOnLoad(menuObject);
		}
		T component = menuObject.GetComponent<T>();
		if (component == null)
		{
			component = menuObject.AddComponent<T>();
		}
		return component;
	}
}
