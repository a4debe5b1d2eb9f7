/*
 * On the first launch (first_time missing or 1), stores default coins, sound and flags. On every
 * later launch, sets categoriesReset to 1 if it is still 0.
 */
using UnityEngine;

public class InitialPlayerPrefs : MonoBehaviour
{
	private void Awake()
	{
		if (PlayerPrefs.GetInt("first_time", 1) == 1)
		{
			PlayerPrefs.SetInt("first_time", 0);
			PlayerPrefs.SetInt("playerCoins", 0);
			PlayerPrefs.SetInt("soundOn", 1);
			PlayerPrefs.SetInt("categoriesReset", 0);
			PlayerPrefs.SetInt("zoomedPuzzle", 0);
			return;
		}
		if (PlayerPrefs.GetInt("categoriesReset", 0) == 0)
		{
			PlayerPrefs.SetInt("categoriesReset", 1);
		}
	}
}
