using System.Collections.Generic;

/// <summary>
/// The game's data table: maps the string keys used in code to the ids of the texts in the bundled string table.
/// </summary>
public static class DataLoader
{
	private static readonly Dictionary<string, string> mStringIds = new Dictionary<string, string>
	{
		{ "ST_BUTTON_OPTIONS", "button_options" },
		{ "ST_BUTTON_TURN_ON", "button_turn_on" },
		{ "ST_BUTTON_TURN_OFF", "button_turn_off" },
		{ "ST_BUTTON_BACK", "button_back" },
		{ "ST_LOST_LEVEL_NO_ALTER_MAPS", "lost_level_no_alter_maps" },
		{ "ST_LOST_LEVEL_NO_ALTER_MAPS1", "lost_level_no_alter_maps_1" }
	};

	/// <summary>
	/// An unknown key is its own id.
	/// </summary>
	public static string GetString(string key)
	{
		string stringId;
		return mStringIds.TryGetValue(key, out stringId) ? stringId : key;
	}
}
