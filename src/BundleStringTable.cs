using System.Collections.Generic;

/// <summary>
/// Texts shipped with the game, by string id.
/// </summary>
public static class BundleStringTable
{
	private static readonly Dictionary<string, string> mTexts = new Dictionary<string, string>
	{
		{ "button_options", "options" },
		{ "button_turn_on", "turn on" },
		{ "button_turn_off", "turn off" },
		{ "button_back", "back" },
		{ "lost_level_no_alter_maps", "Level lost! No alternative maps are left for this pack." },
		{ "lost_level_no_alter_maps_1", "So close! Get a new map pack to try other roads." }
	};

	/// <summary>
	/// An id with no text is returned as it is, so a missing text shows its id.
	/// </summary>
	public static string Get(string stringId)
	{
		string text;
		return mTexts.TryGetValue(stringId, out text) ? text : stringId;
	}
}
