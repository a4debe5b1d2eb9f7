using UnityEngine;

/// <summary>
/// Switches between the screens of the scene and shows and hides the popups over them.
/// </summary>
public class ViewManager : MonoBehaviour
{
	public static ViewManager instance;

	// Wall that covers the screen when the scene starts; it is taken off after wallFadeSeconds
	public GameObject interSceneWall;
	public float wallFadeSeconds = 0.5f;

	public GameObject mainMenuScreenControllerGO;
	public GameObject gameWonScreenControllerGO;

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
		popUp.Show(true, true);
	}

	public void removePopUp(GenericDialogController popUp)
	{
		// GameScreenController.YesNoDialogClosed hands in a dialog it never opened
		if (popUp != null)
		{
			popUp.Show(false, true);
		}
	}

	public void GoToMainMenu()
	{
		SwitchToController(mainMenuScreenControllerGO);
	}
}
