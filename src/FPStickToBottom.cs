using UnityEngine;

// <summary>
// Sticks an object to the bottom of the screen.
// </summary>
public class FPStickToBottom : MonoBehaviour
{
    public float lastScreenWidth;

    public float lastScreenHeight;

    /// <summary>
    /// Orthographic size is half the view height, so a size of 5 spans 10 world units.
    /// </summary>
    public float lastCameraOrthographicSize;

    public Camera targetCamera;

    public void AdjustPositions()
    {
    }

    public void Update()
    {
    }
}
