/// <summary>
/// What the game knows of its player.
/// </summary>
public static class GamePreferences
{
	// From this many levels done the player counts as experienced (the stat screen opens too).
	public const int EXPERIENCED_LEVELS_DONE = 20;

	public static bool IsNoviceUser()
	{
		return PlayerDataManager.getData(PlayerDataManager.LEVELS_DONE) < EXPERIENCED_LEVELS_DONE;
	}
}
