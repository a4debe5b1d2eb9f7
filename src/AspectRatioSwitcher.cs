using UnityEngine;

// <summary>
// Script to switch the UI layout based on the orientation of the display.
// It can store multiple layouts and switches between them according to the screen's orientation.
// </summary>
public class AspectRatioSwitcher : MonoBehaviour
{
    /// <summary>
    /// Public, so Unity serializes it; a value saved in the scene is already set when Awake runs.
    /// </summary>
    public float lastScreenWidth;

    public float lastScreenHeight;

    public GameObject landscapeVersion;

    public GameObject portraitVersion;

    private void Awake()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

    private void AdjustPositions()
    {
    }
}
