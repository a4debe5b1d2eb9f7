/// <summary>
/// Holds a shared bonus counter starting at zero and a flag.
/// </summary>
public static class ClearObstaclesBlockadeBonus
{
	public static int clearObstaclesBonusCounter = 0;

	public static bool activateClearObstaclesBonus = false;
}
