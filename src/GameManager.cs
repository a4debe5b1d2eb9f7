using System;
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager my;

	// Popups are refused while this is above zero; it runs down with the game time
	public double popupDelayInSeconds;

	private void Awake()
	{
		my = this;
	}

	private void Update()
	{
		if (popupDelayInSeconds > 0.0)
		{
			popupDelayInSeconds = Math.Max(0.0, popupDelayInSeconds - Time.deltaTime);
		}
	}
}
