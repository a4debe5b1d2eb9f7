// Stand-in for Vuplex's CanvasWebViewPrefab: makes its MockWebView in the first frame after its Start, loads InitialUrl, then raises Initialized.
using System;
using UnityEngine;

namespace Vuplex.WebView
{
	public class CanvasWebViewPrefab : MonoBehaviour
	{
		public string InitialUrl;

		private int startFrame = -1;

		public event EventHandler Initialized;

		public IWebView WebView { get; private set; }

		private void Start()
		{
			startFrame = Time.frameCount;
		}

		private void Update()
		{
			if (WebView != null || startFrame < 0 || Time.frameCount == startFrame)
				return;
			WebView = new MockWebView();
			if (!string.IsNullOrEmpty(InitialUrl))
				WebView.LoadUrl(InitialUrl);
			if (Initialized != null)
				Initialized(this, EventArgs.Empty);
		}
	}
}
