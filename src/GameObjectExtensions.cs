using UnityEngine;

public static class GameObjectExtensions
{
	/// <summary>
	/// Sets the object and every object below it active or inactive.
	/// </summary>
	public static void SetActiveRecursivelyForCRB(this GameObject gameObject, bool isActive)
	{
		foreach (Transform child in gameObject.transform)
			child.gameObject.SetActiveRecursivelyForCRB(isActive);
		gameObject.SetActive(isActive);
	}
}
