/// <summary>
/// The in-game hints.
/// </summary>
public static class Hint
{
	public static int nrHintsAvailableInGame;
}
