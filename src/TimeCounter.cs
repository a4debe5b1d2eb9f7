using UnityEngine;

/// <summary>
/// Writes a time counted in hundredths of a second as a clock, "mm:ss:hh".
/// </summary>
public class TimeCounter
{
	/// <summary>
	/// The clock for a count from start that has reached current, over a count lasting duration.
	/// </summary>
	public string TimeCountTo(float start, float current, float duration)
	{
		int hundredths = Mathf.Max(0, (int)current);
		int minutes = hundredths / 6000;
		int seconds = hundredths / 100 % 60;
		return string.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, hundredths % 100);
	}
}
