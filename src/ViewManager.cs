using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Switches between the screens of the scene and keeps the popups that are shown over them.
/// </summary>
public class ViewManager : MonoBehaviour
{
	public static ViewManager instance;

	// Wall that covers the screen when the scene starts; it is taken off after wallFadeSeconds
	public GameObject interSceneWall;
	public float wallFadeSeconds = 0.5f;

	public GameObject mainMenuScreenControllerGO;
	public GameObject gameWonScreenControllerGO;

	private List<GenericDialogController> popUps = new List<GenericDialogController>();

	private void Awake()
	{
		instance = this;
	}

	private void Start()
	{
		if (interSceneWall != null && interSceneWall.activeSelf)
		{
			Invoke("HideInterSceneWall", wallFadeSeconds);
		}
	}

	private void HideInterSceneWall()
	{
		interSceneWall.SetActive(false);
	}

	/// <summary>
	/// True once the inter-scene wall is off the screen (or when there is none).
	/// </summary>
	public bool HasFaded()
	{
		return interSceneWall == null || !interSceneWall.activeSelf;
	}

	/// <summary>
	/// Hides every other screen and shows the one on the given object.
	/// </summary>
	public void SwitchToController(GameObject controllerGO)
	{
		if (controllerGO == null)
		{
			Debug.LogWarning("ViewManager: no screen to switch to");
			return;
		}

		foreach (ScreenController screen in FindObjectsOfType<ScreenController>())
		{
			if (screen.gameObject != controllerGO)
			{
				screen.gameObject.SetActive(false);
			}
		}
		controllerGO.SetActive(true);
	}

	public void addPopUp(GenericDialogController popUp)
	{
		if (!popUps.Contains(popUp))
		{
			popUps.Add(popUp);
		}
		popUp.Show(true, true);
	}

	public void removePopUp(GenericDialogController popUp)
	{
		// A destroyed dialog is only dropped from the list
		if (popUps.Remove(popUp) && popUp != null)
		{
			popUp.Show(false, true);
		}
	}

	public void GoToMainMenu()
	{
		foreach (GenericDialogController popUp in popUps.ToArray())
		{
			removePopUp(popUp);
		}
		SwitchToController(mainMenuScreenControllerGO);
	}
}
