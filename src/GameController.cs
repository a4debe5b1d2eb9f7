using UnityEngine;

/// <summary>
/// Sits on the object tagged GameController; holds whether the game's sound is on.
/// </summary>
public class GameController : MonoBehaviour
{
	public bool isSoundEnabled = true;
}
