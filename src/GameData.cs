using UnityEngine;

/// <summary>
/// Shared assets of the game.
/// </summary>
public class GameData : MonoBehaviour
{
	public static GameData my;

	public AudioClip popupOpen;

	private void Awake()
	{
		my = this;
	}
}
