/// <summary>
/// Capitalizes a string's first letter, and the second method also lowercases the rest, so hELLO
/// gives Hello; null or empty input is returned unchanged.
/// </summary>
public static class TextHelper
{
	public static string GetStringWithFirstLetterCapital(string text)
	{
		if (string.IsNullOrEmpty(text))
			return text;
		return char.ToUpper(text[0]) + text.Substring(1);
	}

	public static string GetStringWithCapitalOnlyFirstLetter(string text)
	{
		if (string.IsNullOrEmpty(text))
			return text;
		return char.ToUpper(text[0]) + text.Substring(1).ToLower();
	}
}
