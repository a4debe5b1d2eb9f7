// Stand-in for the rewarded video controller: records each request; a video is not ready unless a test sets isReady, and nothing is shown when not ready.
using System.Collections.Generic;

public class RewardedAdsController
{
	public bool isReady;

	public int videosShown;

	public readonly List<string> calls = new List<string>();

	public bool IsReady()
	{
		calls.Add("IsReady");
		return isReady;
	}

	public void ShowIfReadyRewardedAd()
	{
		calls.Add("ShowIfReadyRewardedAd");
		if (isReady)
			videosShown++;
	}

	public void PreloadRewardedAds()
	{
		calls.Add("PreloadRewardedAds");
	}
}
