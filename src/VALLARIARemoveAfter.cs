using UnityEngine;

public class VALLARIARemoveAfter : MonoBehaviour {

	public float removeAfter = 2;

	// Update is called once per frame
	public void Update () {

			// Counts down in scaled time, so while time scale is zero this object stays in place.
			removeAfter -= Time.deltaTime;

		if (removeAfter<0)
			Destroy (gameObject);
	}
}
