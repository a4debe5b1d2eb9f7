/// <summary>
/// The timed mode's clock.
/// </summary>
public static class Timer3D
{
	// Seconds the player starts a timed level with.
	public static float SpawnInitialTime;
}
