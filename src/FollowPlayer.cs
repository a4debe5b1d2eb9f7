/*
 * Each frame, places this object at the Player-tagged object's position plus offset; the target is
 * looked up once at start.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
	private void Start()
	{
		GameObject playerObject = GameObject.FindGameObjectWithTag("Player");
		if (playerObject != null)
		{
			this.player = playerObject.transform;
		}
	}

	private void Update()
	{
		if (this.player != null)
		{
			base.transform.position = this.player.transform.position + this.offset;
			return;
		}
	}

	public Vector3 offset;

	private Transform player;
}
