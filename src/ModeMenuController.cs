/// <summary>
/// The game mode picked in the mode menu: 0 normal, 1 timed.
/// </summary>
public static class ModeMenuController
{
	public static int selectedMode;
}
