/*
 * Builds a Vuplex CanvasWebViewPrefab on a new GameObject named WebViewPopup and returns it,
 * either pointed at a URL through InitialUrl or given raw HTML to load.
 */
using UnityEngine;
using Vuplex.WebView;

public static class Popup
{
    public static CanvasWebViewPrefab ShowWebView(string url)
    {
        CanvasWebViewPrefab webViewPrefab = CreateWebViewPrefab();
        webViewPrefab.InitialUrl = url;
        return webViewPrefab;
    }

    public static CanvasWebViewPrefab ShowWebViewFile(string fileUrl)
    {
        return ShowWebView(fileUrl);
    }

    public static CanvasWebViewPrefab ShowWebViewHtml(string html)
    {
        CanvasWebViewPrefab webViewPrefab = CreateWebViewPrefab();
        // The HTML is loaded in the Initialized handler because the prefab's WebView is only
        // usable once initialization has finished.
        webViewPrefab.Initialized += (sender, eventArgs) => webViewPrefab.WebView.LoadHtml(html);
        return webViewPrefab;
    }

    static CanvasWebViewPrefab CreateWebViewPrefab()
    {
        return new GameObject("WebViewPopup").AddComponent<CanvasWebViewPrefab>();
    }
}
