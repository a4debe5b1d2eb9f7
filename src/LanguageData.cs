using System.Collections.Generic;

/// <summary>
/// The language table: a key's text, or the key itself when the table has none.
/// </summary>
public class LanguageData
{
	private readonly Dictionary<string, string> texts = new Dictionary<string, string>
	{
		{ "INSTRUCTION_HINT_LEADERBOARD", "Tap the leaderboard button to see how your best score ranks." }
	};

	public string Get(string key)
	{
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
