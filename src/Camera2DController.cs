using UnityEngine;

/// <summary>
/// Sits on the main camera; triggeredCamera is the plane that drives the camera by swiping.
/// </summary>
public class Camera2DController : MonoBehaviour
{
	public GameObject triggeredCamera;
}
