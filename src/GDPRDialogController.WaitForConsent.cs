using System.Collections;
using UnityEngine;

public partial class GDPRDialogController
{
    private Coroutine textRequest;

    /// <summary>
    /// Once the strings request has answered, shows the dialog if it should show on start, waits
    /// until the choice is broadcast, then hands it to every screen.
    /// </summary>
    private IEnumerator WaitForConsent()
    {
        yield return textRequest;
        CheckIfShouldAutoShowDialog();

        while (isVisible || gdprChoice == null)
        {
            yield return null;
        }

        foreach (ScreenController screen in FindObjectsOfType<ScreenController>())
        {
            screen.OnGDPRChanged(gdprChoice);
        }
    }
}
