// Stand-in for the AppLovin interstitial controller: an interstitial is not ready unless a test sets isReady.
public class AppLovinAdsManager
{
	public bool isReady;

	public bool preloadAgain;

	public int interstitialsShown;

	public bool IsReady()
	{
		return isReady;
	}

	public void ShowInterstitialsIfProductInstalled()
	{
		if (isReady)
			interstitialsShown++;
	}
}
