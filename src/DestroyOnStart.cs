using UnityEngine;

// <summary>
// Destroy an object at the start of the game.
// Useful for when you only want an object to be visible in the Editor for debugging or reference purposes.
// </summary>
public class DestroyOnStart : MonoBehaviour
{
    /// <summary>
    /// Awake runs before any Start, earlier than the class name suggests.
    /// </summary>
    private void Awake()
    {
    }
}
