using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The items of a swiping plane laid out in a grid, one per layout index; only the items near
/// the one in view are shown.
/// </summary>
public class SwipingGridLayout : MonoBehaviour
{
	public List<GameObject> items = new List<GameObject>();

	public int Count
	{
		get { return items.Count; }
	}

	public int GetItemLayoutIndexOf(GameObject item)
	{
		return items.IndexOf(item);
	}

	public GameObject GetRealGameObject(int index)
	{
		return index >= 0 && index < items.Count ? items[index] : null;
	}

	/// <summary>
	/// Brings the item at index into view with range items on either side, and hides the rest.
	/// </summary>
	public void MoveItemIn(int index, int range)
	{
		for (int i = 0; i < items.Count; i++)
		{
			if (items[i] != null)
				items[i].SetActive(Mathf.Abs(i - index) <= range);
		}
	}
}
