/*
 * Spins the object every frame by speed degrees per second on each axis while rotate is set,
 * optionally starting from a random z angle.
 */
using UnityEngine;

public class RotationScript : MonoBehaviour
{
	public bool rotate;

	public Vector3 speed;

	private Transform myTransform;

	public bool shouldRandomizeStartingRotation;

	private void Start()
	{
		this.myTransform = base.GetComponent<Transform>();
		if (this.shouldRandomizeStartingRotation)
		{
			// Integer Random.Range excludes 360, so the angle is a whole number from 0 to 359.
			this.myTransform.localEulerAngles = new Vector3(0f, 0f, (float)Random.Range(0, 360));
		}
	}

	private void Update()
	{
		if (!this.rotate)
		{
			return;
		}
		this.myTransform.Rotate(this.speed * Time.deltaTime);
	}
}
