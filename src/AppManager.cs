/// <summary>
/// The app's identity among the publisher's games.
/// </summary>
public static class AppManager
{
	public static string GameID;
}
