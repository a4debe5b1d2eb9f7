using UnityEngine;

/// <summary>
/// Usage statistics: counts each watched action in the player prefs, keyed by stat, target and action.
/// </summary>
public class Watcher
{
	private static Watcher mInstance;

	public static Watcher Get()
	{
		if (mInstance == null)
			mInstance = new Watcher();
		return mInstance;
	}

	public void Watch(WatcherStat stat, string target, WatcherAction action)
	{
		Count(stat, target, action);
	}

	public void Watch(WatcherStat stat, WatcherButton button, WatcherAction action)
	{
		Count(stat, button.ToString(), action);
	}

	public void Watch(WatcherStat stat, bool state, WatcherAction action)
	{
		Count(stat, state.ToString(), action);
	}

	private void Count(WatcherStat stat, string target, WatcherAction action)
	{
		string key = "Watcher." + stat + "." + target + "." + action;
		PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key, 0) + 1);
		Debug.Log("Watcher: " + key);
	}
}
