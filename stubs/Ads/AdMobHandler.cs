// Stand-in for the AdMob ad handler: records each request; no interstitial is shown.
using System.Collections.Generic;

public class AdMobHandler
{
	public readonly List<string> calls = new List<string>();

	public void ShowInterstitialAd()
	{
		calls.Add("ShowInterstitialAd");
	}
}
