using UnityEngine;

// Token: 0x0200006D RID: 109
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

	// Token: 0x0600039A RID: 922
	private void Update()
	{
		// Snaps straight to the player's position plus the offset every frame, with no smoothing
		// or rotation.
		if (this.player != null)
		{
			base.transform.position = this.player.transform.position + this.offset;
			return;
		}
	}

	// Token: 0x040002CA RID: 714
	public Vector3 offset;

	// Token: 0x040002CB RID: 715
	private Transform player;
}
