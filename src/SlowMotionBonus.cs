/// <summary>
/// Shared static state for the slow-motion bonus: a counter and an on flag.
/// </summary>
public static class SlowMotionBonus
{
	public static int slowMotionBonusCounter = 0;

	public static bool activateSlowMotionBonus = false;
}
