/*
 * Keeps two facing angles for left and right, plus a last recorded position.
 */
using UnityEngine;

public class FaceMovingDirection : MonoBehaviour
{
	public Vector3 leftAngle;

	public Vector3 rightAngle;

	public Vector3 previousPosition;
}
