using System.Collections.Generic;

/// <summary>
/// Localized strings of the app tracking consent screen, by key.
/// </summary>
public static class GL
{
	private static readonly Dictionary<string, string> strings = new Dictionary<string, string>
	{
		{ "TITLE_PERMISSION", "Allow tracking?" },
		{ "DESCRIPTION_PERMISSION", "Your data will be used to show you ads that fit your interests." },
		{ "BTN_PERMISSION", "Continue" },
		{ "EXPLAIN_PERMISSION", "You can change this choice at any time in the settings of your device." }
	};

	/// <summary>
	/// An unknown key is returned as it is.
	/// </summary>
	public static string GetLocalizedString(string key)
	{
		string text;
		return strings.TryGetValue(key, out text) ? text : key;
	}
}
