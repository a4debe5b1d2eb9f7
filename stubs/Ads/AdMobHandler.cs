// Stand-in for the AdMob ad handler: records each request; an interstitial is not ready unless a test sets so.
using System.Collections.Generic;

public class AdMobHandler
{
	public bool isInterstitialReady;

	public int interstitialsShown;

	public readonly List<string> calls = new List<string>();

	public void ShowInterstitialAd()
	{
		calls.Add("ShowInterstitialAd");
		if (isInterstitialReady)
			interstitialsShown++;
	}
}
