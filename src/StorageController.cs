using UnityEngine;

/// <summary>
/// The game's stored data.
/// </summary>
public class StorageController : MonoBehaviour
{
	public static StorageController my;

	public PrefsStorage PlayerData = new PrefsStorage();

	private void Awake()
	{
		my = this;
	}
}
