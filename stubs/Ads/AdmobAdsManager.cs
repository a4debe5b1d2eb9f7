// Stand-in for the AdMob ads component: holds the interstitial and rewarded ad controllers.
using UnityEngine;

public class AdmobAdsManager : MonoBehaviour
{
	public AppLovinAdsManager interstitialAdsController = new AppLovinAdsManager();

	public RewardedAdsController rewardedAdsController = new RewardedAdsController();
}
