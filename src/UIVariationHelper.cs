using UnityEngine;

/// <summary>
/// Switches the list buttons between the normal layout (0) and the mirrored one (1).
/// </summary>
public class UIVariationHelper : MonoBehaviour
{
	public static UIVariationHelper mParent;

	public int mUIInVariation;

	void Awake()
	{
		mParent = this;
	}

	/// <summary>
	/// Moves each list button to the other side of the list.
	/// </summary>
	public void HandleListButtonsSecond()
	{
		mUIInVariation = mUIInVariation == 0 ? 1 : 0;
		for (int index = 0; index < transform.childCount; ++index)
		{
			Transform listButton = transform.GetChild(index);
			listButton.localPosition = new Vector3(-listButton.localPosition.x, listButton.localPosition.y, listButton.localPosition.z);
		}
	}
}
