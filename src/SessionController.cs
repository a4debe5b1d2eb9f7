using UnityEngine;

/// <summary>
/// The running session: counts score submissions, passes the back button on, and takes the
/// privacy confirmation.
/// </summary>
public class SessionController : MonoBehaviour
{
	private const string KEY_PRIVACY_ACCEPTED = "PRIVACY_ACCEPTED";

	public static int attemptSubmitScoreNum;

	private void Update()
	{
		// The Android back button arrives as Escape.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			BackPressedManager.OnBackPressed();
		}
	}

	public void ClickPrivacyOkEvent()
	{
		PlayerPrefs.SetInt(KEY_PRIVACY_ACCEPTED, 1);
		PlayerPrefs.Save();
	}
}
