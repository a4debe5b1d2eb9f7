using UnityEngine;
using UnityEngine.UI;
using Vuplex.WebView;

/// <summary>
/// Simple script that opens a page in a popup when BrowserOpener.OnButtonClicked()
/// is called, for example, from the Button component's OnClick event.
/// </summary>
public class BrowserOpener : MonoBehaviour {

    public string pageToOpen;

    public void OnButtonClicked() {

        // Every click opens another popup.
        Popup.ShowWebView(pageToOpen);
    }

    public void OnClearCacheClicked() {

        // Clears stored data for all web views, not only this popup.
        Web.ClearAllData();
    }
}
