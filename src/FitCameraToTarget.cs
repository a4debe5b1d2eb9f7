/*
 * Stores a target camera, its original and adjusted FOV and orthographic size, the last screen
 * size, the target bounds position, and axis strings.
 */
using UnityEngine;

public class FitCameraToTarget : MonoBehaviour
{
    /// <summary>
    /// Which axis (or both) to use while adjusting the camera view.
    /// </summary>
    public string xAxis;
	public string yAxis;

    public Camera targetCamera;

    public float originalCameraFOV;

    public float originalCameraOrthographicSize;

    public int lastScreenWidth;

    public int lastScreenHeight;

    public GameObject targetBounds;

    public int countdownSinceChange;

    public float adjustedFOV;

    public float adjustedOrtographicSize;

    public Vector3 lastTargetBoundsPos;

    public bool shouldSendMessages;

    /// <summary>
    /// Awake and Start are protected, so subclasses can reach them; Unity still calls Awake before
    /// Start.
    /// </summary>
    protected void Awake()
    {
    }

    protected void Start()
    {
    }

    private void Update()
    {
    }

    public void AdjustPositions()
    {
    }
}
