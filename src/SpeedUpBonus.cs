/// <summary>
/// Shared static state for the speed-up bonus: a counter and an on flag.
/// </summary>
public static class SpeedUpBonus
{
	public static int speedUpBonusCounter = 0;

	public static bool activateSpeedUpBonus = false;
}
