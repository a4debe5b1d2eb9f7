/// <summary>
/// The world screen's requests to the world map.
/// </summary>
public static class WorldScreenController
{
	// Set when the player skipped a level, so the map explains that the next levels wait for it.
	public static bool shouldShowSkipLevelDialog;

	/// <summary>
	/// The message of the skip-level dialog, naming the level last skipped.
	/// </summary>
	public static string ShowBlockedLevelDialog()
	{
		int skippedLevel = PlayerDataManager.getData(MenuManager.PREF_KEY_LAST_LEVEL_SKIPPED);
		return LocalizationManager.GetTranslation("Level") + " " + skippedLevel + " " + LocalizationManager.GetTranslation("was skipped. Finish it to open the levels after it.");
	}
}
