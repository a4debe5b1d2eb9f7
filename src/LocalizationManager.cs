using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's localization: translations of terms for the current language, and how many levels
/// pass between review prompts.
/// </summary>
public class LocalizationManager : MonoBehaviour
{
	public static LocalizationManager Instance;

	public int numOfLevelsForReview = 5;

	// translations[i] is the current language's text of terms[i].
	public string[] terms = new string[0];

	public string[] translations = new string[0];

	/// <summary>
	/// The two-letter code of the system language, "en" when it has none.
	/// </summary>
	public static string CurrentLanguageCode
	{
		get
		{
			string language = Application.systemLanguage.ToString();
			CultureInfo culture = CultureInfo.GetCultures(CultureTypes.NeutralCultures).FirstOrDefault(c => c.EnglishName == language);
			return culture != null ? culture.TwoLetterISOLanguageName : "en";
		}
	}

	private void Awake()
	{
		Instance = this;
	}

	/// <summary>
	/// A term without a translation is shown as it is.
	/// </summary>
	public static string GetTranslation(string term)
	{
		if (Instance != null)
		{
			int index = Array.IndexOf(Instance.terms, term);
			if (index >= 0 && index < Instance.translations.Length)
			{
				return Instance.translations[index];
			}
		}
		return term;
	}

	public static string GetTermTranslation(string term)
	{
		return GetTranslation(term);
	}
}
