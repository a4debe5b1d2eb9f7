// Stand-in for the AppLovin interstitial controller: records each request; an interstitial is not ready unless a test sets isReady.
using System.Collections.Generic;

public class AppLovinAdsManager
{
	public bool isReady;

	public bool preloadAgain;

	public int interstitialsShown;

	public readonly List<string> calls = new List<string>();

	public bool IsReady()
	{
		calls.Add("IsReady");
		return isReady;
	}

	public void ShowInterstitialsIfProductInstalled()
	{
		calls.Add("ShowInterstitialsIfProductInstalled");
		if (isReady)
			interstitialsShown++;
	}
}
