/*
 * Button handler exposing static and instance entry points for opening policy, consent and rating
 * links, closing the browser, and handling browser errors and the back button. Every method body
 * is empty.
 */
using UnityEngine;

public class PolicyLink : IButtonHandler
{
    public void onBrowserFinishedLoadingWithError(string url, string error)
    {
    }

    public static void OpenLink()
    {
    }

    public static void CloseBrowser()
    {
    }

    public static void OpenURL(string urlToOpen)
    {
    }

    public static void OpenGDPRLink()
    {
    }

    public override void HandleButtonClick(GenericButton button)
    {
    }

    public void LaunchGDPRPromptDialog()
    {
    }

    public void NonStaticOpenGDPRLink()
    {
    }

    public void onAndroidBackButtonPressed()
    {
    }

    public void OnGDPRLearnMoreClicked()
    {
    }

    public void NonStaticOpenPrivacyPolicyLink()
    {
    }

    public static void OpenRateLink()
    {
    }

    public void NonStaticOpenRateLink()
    {
    }

    /// <summary>
    /// Static, so a single pending URL is shared by every PolicyLink.
    /// </summary>
    public static string urlToLoad;
}
