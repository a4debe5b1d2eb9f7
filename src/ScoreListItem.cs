/*
 * Holds the UI texts, animation and highlight object for one score row, plus its level, score,
 * count and rank values.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreListItem : MonoBehaviour
{
	/// <summary>
	/// SerializeField lets the inspector assign these private references without making them
	/// public.
	/// </summary>
	[SerializeField]
	private Text levelNumberText;

	[SerializeField]
	private Text scoreText;

	[SerializeField]
	private Text rankText;

	[SerializeField]
	private Text countText;

	[SerializeField]
	private Animation myAnimation;

	[SerializeField]
	private GameObject highlight;

	private int levelNumber;

	private int score;

	private int count;

	private int rankNumber;
}
