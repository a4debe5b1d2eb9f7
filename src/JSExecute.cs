using UnityEngine;
using Vuplex.WebView;

/// <summary>
/// Simple script that illustrates how to execute JavaScript in a web
/// page and get a return value (which, in this case, is the title of the current page).
/// For URLs like data URLs or about:blank, it will return undefined.
/// </summary>
public class JSExecute : MonoBehaviour {

    public string javaScriptCode = "document.title";

    void Start() {
        // Needs a CanvasWebViewPrefab on this object, or the subscription below throws.
        var webViewPrefab = GetComponent<CanvasWebViewPrefab>();

        // WebView is usable only after Initialized fires, so the script waits for it.
        webViewPrefab.Initialized += async (sender, eventArgs) => {

            var result = await webViewPrefab.WebView.ExecuteJavaScript(javaScriptCode);
            Debug.Log("result: " + result);
        };
    }
}
