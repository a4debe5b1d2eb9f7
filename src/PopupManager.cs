using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens the game's popups, one at a time.
/// </summary>
public class PopupManager : MonoBehaviour
{
	private static PopupManager mInstance;

	private GameObject openPopup;

	// A manager that was destroyed reads as none.
	public static PopupManager Instance
	{
		get
		{
			if (mInstance == null)
			{
				return null;
			}
			return mInstance;
		}
	}

	private void Awake()
	{
		mInstance = this;
	}

	public void OpenTutorialPopup(string text, Transform parent, string popupName)
	{
		ClosePopup();
		openPopup = new GameObject(popupName);
		openPopup.transform.parent = parent;
		openPopup.AddComponent<Text>().text = text;
	}

	public void ClosePopup()
	{
		if (openPopup != null)
		{
			Destroy(openPopup);
		}
		openPopup = null;
	}
}
