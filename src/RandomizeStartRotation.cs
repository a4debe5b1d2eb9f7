/*
 * Sets a random starting rotation using the three random values as raw quaternion x, y and z
 * components with w of 1, not as angles.
 */
using UnityEngine;

public class RandomizeStartRotation : MonoBehaviour
{
	public Vector3 minRange;

	public Vector3 maxRange;

	private void Start()
	{
		base.transform.rotation = new Quaternion(Random.Range(this.minRange.x, this.maxRange.x), Random.Range(this.minRange.y, this.maxRange.y), Random.Range(this.minRange.z, this.maxRange.z), 1f);
	}
}
