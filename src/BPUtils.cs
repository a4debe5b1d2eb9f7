using System;
using System.Globalization;
using UnityEngine;

public static class BPUtils
{
	private static readonly string[] NumberSuffixes = { "K", "M", "B", "T" };

	/// <summary>
	/// 999 stays "999"; 1500 gives "1.5K" and 2345678 "2.3M" (cut, not rounded, to one decimal).
	/// </summary>
	public static string AbbreviateNumber(long number)
	{
		double value = number;
		int suffix = -1;
		while (Math.Abs(value) >= 1000.0 && suffix < NumberSuffixes.Length - 1)
		{
			value /= 1000.0;
			suffix++;
		}
		if (suffix < 0)
		{
			return number.ToString(CultureInfo.InvariantCulture);
		}
		value = Math.Truncate(value * 10.0) / 10.0;
		return value.ToString("0.#", CultureInfo.InvariantCulture) + NumberSuffixes[suffix];
	}

	/// <summary>
	/// Anchors the panel to the screen's safe area, as fractions of the screen.
	/// </summary>
	public static void SetSafeArea(Transform panel)
	{
		RectTransform rectTransform = panel.GetComponent<RectTransform>();
		Rect safeArea = Screen.safeArea;
		rectTransform.anchorMin = new Vector2(safeArea.x / Screen.width, safeArea.y / Screen.height);
		rectTransform.anchorMax = new Vector2((safeArea.x + safeArea.width) / Screen.width, (safeArea.y + safeArea.height) / Screen.height);
	}

	/// <summary>
	/// 65 gives "01:05".
	/// </summary>
	public static string SecondsToString(int seconds)
	{
		return (seconds / 60).ToString("00") + ":" + (seconds % 60).ToString("00");
	}

	/// <summary>
	/// Whole seconds as "mm:ss", or "h:mm:ss" from an hour on: 3725.6 gives "1:02:05".
	/// </summary>
	public static string SecondsToFormattedTime(float seconds)
	{
		int total = Mathf.FloorToInt(seconds);
		if (total >= 3600)
		{
			return (total / 3600).ToString() + ":" + (total % 3600 / 60).ToString("00") + ":" + (total % 60).ToString("00");
		}
		return SecondsToString(total);
	}
}
