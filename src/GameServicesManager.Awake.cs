using UnityEngine;

public partial class GameServicesManager
{
	private const string KEY_DID_PROMPT_TO_LOGIN_ONCE = "DID_PROMPT_TO_LOGIN_ONCE";

	private void Awake()
	{
		mInstance = this;
		// The game service's proxy sits on the manager's object; without one no game service is
		// present.
		gameServiceProxy = GetComponent<GameServicesProxy>();
		if (gameServiceProxy == null)
		{
			gameServiceProxy = gameObject.AddComponent<EmptyGameServicesProxy>();
		}
	}

	private void PopupBackPressed()
	{
		if (PopupManager.Instance != null)
		{
			PopupManager.Instance.ClosePopup();
		}
	}
}
