using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The map screen: the level map's scroll rect, the chosen level and the play button.
/// </summary>
public class MainScreen : MonoBehaviour
{
	public static MainScreen instance;

	public ScrollRect mapScrollRect;

	public GameObject playButton;

	public GameObject levelNum;

	public int selectedMapLevel;

	private void Awake()
	{
		instance = this;
	}
}
