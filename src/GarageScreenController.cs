/// <summary>
/// Garage state shared with the game screen.
/// </summary>
public static class GarageScreenController
{
	public static bool isNitroOn;

	public static void GarageNitroOn(bool shouldTurnOn)
	{
		isNitroOn = shouldTurnOn;
	}
}
