/// <summary>
/// State of the cars shared by the screens.
/// </summary>
public static class CarController
{
	// Set once the first screen hands over to play
	public static bool trafficStarted;
}
