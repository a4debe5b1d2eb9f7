using UnityEngine;

public class ScoreManager : MonoBehaviour
{
	public int maxScore = 60;

	/// <summary>
	/// One point of maxScore is lost per second the level took: 0:45 gives 15 of 60, a minute or more gives 0.
	/// </summary>
	public int GetScore(int minutes, int seconds)
	{
		return Mathf.Max(0, maxScore - (minutes * 60 + seconds));
	}
}
