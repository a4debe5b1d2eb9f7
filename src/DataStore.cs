using System.Collections.Generic;

/// <summary>
/// Values kept for the whole run, across screens.
/// </summary>
public static class DataStore
{
	public static float backgroundAlpha = 1f;

	// Hue of each keypad button, by its letters-and-digits label
	public static Dictionary<string, float> keypadColorsDictionary;
}
