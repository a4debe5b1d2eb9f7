using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the stat screen's top list.
/// </summary>
public class RankPanel : MonoBehaviour
{
	public Text nameText;

	public Text scoreText;

	public Text countryText;

	public Text socialNameText;
}
