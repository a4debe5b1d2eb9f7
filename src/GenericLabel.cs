using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Label of a button or dialog row; writes into the Text on its object.
/// </summary>
public class GenericLabel : MonoBehaviour
{
	public void SetText(string text)
	{
		Text label = GetComponent<Text>();
		if (label != null)
			label.text = text;
	}
}
