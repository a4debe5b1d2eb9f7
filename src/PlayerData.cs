using UnityEngine;

/// <summary>
/// The player's progress; the one in the scene is PlayerData.instance.
/// </summary>
public class PlayerData : MonoBehaviour
{
	public const long CURRENT_REVIEW_REQUEST_COOLDOWN_DAYS = 7;

	public static PlayerData instance;

	public static int tutorial;

	public static int money;

	public int levelsUnlocked = 1;

	private void Awake()
	{
		instance = this;
	}
}
