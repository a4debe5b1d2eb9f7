using UnityEngine;

/// <summary>
/// Tells the game screen that its object has started, so the screen can pause once all of them are up.
/// </summary>
public class StartedEvent : MonoBehaviour
{
	void Start()
	{
		GameScreenController gameScreenController = FindObjectOfType<GameScreenController>();
		if (gameScreenController != null)
			gameScreenController.OnMonoStartedEvent(gameObject);
	}
}
