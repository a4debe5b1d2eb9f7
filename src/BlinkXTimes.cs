using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Makes the GameObject blink intervalInSeconds a total of numberOfTimesToBlink. 
/// Useful for managing attention, tutorials etc.
/// </summary>
public class BlinkXTimes : MonoBehaviour
{
    /// <summary>
    /// How often to switch between visible and invisible
    /// </summary>
    public float intervalInSeconds;

    /// <summary>
    /// How many times to blink the GameObject
    /// </summary>
    public int numberOfTimesToBlink;

    /// <summary>
    /// Tracks how often the object has blinked, used internally to know when to stop blinking.
    /// </summary>
    public int numberOfTimesBlinked;

    /// <summary>
    /// Start runs once, after every Awake in the scene and before the first Update.
    /// </summary>
    private void Start()
    {
    }

    /// <summary>
    /// The argument is a duration in seconds, separate from intervalInSeconds.
    /// </summary>
    public void ShowThenBlink(float howManySecondsToShowBeforeBlinking)
    {
    }

    public void StartBlinking()
    {
    }

    private void Blink()
    {
    }
}
