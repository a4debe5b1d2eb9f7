/*
 * Button handlers that open popups either with a web page under StreamingAssets or with an inline
 * HTML string.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Vuplex.WebView;
using everything.big.mess.making;

/// <summary>
/// Simple script that loads a file from StreamingAssets into WebViewPrefab.
/// </summary>
public class LocalFileOpener : MonoBehaviour {

    [Tooltip("Path of a web page that's in the StreamingAssets folder.")]
    public string pathToFile = "WebViewDemo/index.html";

    [Tooltip("HTML to load if the web page doesn't exist.")]
    public string htmlToLoad = "<div style='font-size:80;'>This is some HTML rendered by a WebViewPrefab!</div>";

    public void OnButtonClicked() {

        // The relative path is first turned into a URL by FileUtility before being handed to the
        // popup.
        Popup.ShowWebViewFile(FileUtility.GetStreamingAssetsURL(pathToFile));
    }

    public void OnHTMLClicked() {

        // The markup is passed to the popup as it is, with no file lookup.
        Popup.ShowWebViewHtml(htmlToLoad);
    }
}
