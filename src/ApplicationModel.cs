using System.Collections.Generic;

public static class ApplicationModel
{
	public const string PLAYER_INITIAL_MAX_LIVES_VAR_STRING = "playerMaxLives";

	public const int PLAYER_INITIAL_MAX_LIVES = 3;

	public static int selectedLevelNumber = 0;

	/// <summary>
	/// The scenes of the levels picked to be played in a row, and the index of the one being played.
	/// </summary>
	public static List<string> selectedLevelsToPlayNow = new List<string>();

	public static int selectedLevelToPlayNowIndex = 0;

	public static VarsController varsController = new VarsController();

	public static bool adsEnabled = false;

	public static bool shouldShowAds = false;

	public static int numInterstitialsShown = 0;

	public static bool hasCheckedTutorial = false;

	public static bool infiniteModeisUnlocked = false;

	public static void raiseNumInterstitialsShown()
	{
		numInterstitialsShown++;
	}
}
