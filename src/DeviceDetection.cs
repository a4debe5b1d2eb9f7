using UnityEngine;

public static class DeviceDetection
{
	/// <summary>
	/// Phone screens are 3:2 or longer; tablets are closer to square (4:3).
	/// </summary>
	public static bool isiPhone()
	{
		float longSide = Mathf.Max(Screen.width, Screen.height);
		float shortSide = Mathf.Max(1, Mathf.Min(Screen.width, Screen.height));
		return longSide / shortSide >= 1.5f;
	}
}
