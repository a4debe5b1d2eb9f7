/// <summary>
/// Ids of the game's Google Play Games resources.
/// </summary>
public static class GPGSIds
{
	public const string leaderboard_high_score = "leaderboard_high_score";
}
