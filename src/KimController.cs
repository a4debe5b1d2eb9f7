using UnityEngine;

/// <summary>
/// Kim, the character on the world map; her next action can be held while the map moves.
/// </summary>
public class KimController : MonoBehaviour
{
	public bool isNextActionSuspended;

	public int worldIndex;

	public int targetWorldIndex = -1;

	/// <summary>
	/// Holds Kim's next action while the map moves to the world at worldIndex.
	/// </summary>
	public void SuspendNextAction(int worldIndex)
	{
		isNextActionSuspended = true;
		targetWorldIndex = worldIndex;
	}

	/// <summary>
	/// Lets Kim go on, at the world the map moved to.
	/// </summary>
	public void ResumeNextAction()
	{
		isNextActionSuspended = false;
		if (targetWorldIndex >= 0)
			worldIndex = targetWorldIndex;
		targetWorldIndex = -1;
	}
}
