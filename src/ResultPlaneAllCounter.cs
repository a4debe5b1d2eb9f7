using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The results plane: the player's share of each of the three targets (0 to 1), and the share
/// card with its icon and text.
/// </summary>
public class ResultPlaneAllCounter : MonoBehaviour
{
	public float resultTargetCD;

	public float resultTargetGP;

	public float resultTargetSA;

	public RawImage targetShareCardIcon;

	// One icon per SceneMode, in the enum's order.
	public RawImage[] gameResultIconPrefab;

	public Text targetShareText;
}
