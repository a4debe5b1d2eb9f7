using UnityEngine;

/// <summary>
/// Root of the game's UI; its children are the UI elements turned off and on together.
/// </summary>
public class GGBaseUI : MonoBehaviour
{
	public static GGBaseUI instance;

	void Awake()
	{
		instance = this;
	}

	public void unEnableAllUi(bool shouldDisable)
	{
		for (int index = 0; index < transform.childCount; ++index)
		{
			transform.GetChild(index).gameObject.SetActive(!shouldDisable);
		}
	}
}
