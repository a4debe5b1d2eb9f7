/// <summary>
/// The loading screen's level numbering: W1L1 is the number of the first level after world 1.
/// </summary>
public static class LoadingScreen_Test
{
	public static int W1L1 = 51;
}
