using UnityEngine;

public static class DeviceWithCutout
{
	/// <summary>
	/// A device has a cutout (notch, camera hole) when its safe area does not cover the whole screen.
	/// </summary>
	public static bool HasCutout()
	{
		Rect safeArea = Screen.safeArea;
		return safeArea.x > 0 || safeArea.y > 0 ||
		       safeArea.width < Screen.width || safeArea.height < Screen.height;
	}
}
