// Stand-in for Lean Localization's LeanLocalization: the current language's translations, a table the host or a test fills; a missing term gives null.
using System.Collections.Generic;

public static class LeanLocalization
{
	public static readonly Dictionary<string, string> CurrentTranslations = new Dictionary<string, string>();

	static LeanLocalization()
	{
		UnityEngine.EngineHost.s_OnReset += () => CurrentTranslations.Clear();
	}

	public static string GetTranslationText(string name)
	{
		string text;
		return name != null && CurrentTranslations.TryGetValue(name, out text) ? text : null;
	}
}
