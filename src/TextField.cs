using UnityEngine;

/// <summary>
/// Text entry field; it takes the keyboard when selected.
/// </summary>
public class TextField : MonoBehaviour
{
	public bool isSelected;

	public void SelectTextFieldManualy()
	{
		isSelected = true;
	}
}
