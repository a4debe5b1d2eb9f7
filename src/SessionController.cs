using UnityEngine;

/// <summary>
/// The running session: counts score submissions and takes the privacy confirmation.
/// </summary>
public class SessionController : MonoBehaviour
{
	private const string KEY_PRIVACY_ACCEPTED = "PRIVACY_ACCEPTED";

	public static int attemptSubmitScoreNum;

	public void ClickPrivacyOkEvent()
	{
		PlayerPrefs.SetInt(KEY_PRIVACY_ACCEPTED, 1);
		PlayerPrefs.Save();
	}
}
