// Stand-in for the AdMob ad service: records each request; no ad is shown.
using System.Collections.Generic;
using UnityEngine;

public class AdMobManager : MonoBehaviour
{
	public static AdMobManager instance;

	public readonly List<string> calls = new List<string>();

	private void Awake()
	{
		instance = this;
	}

	public void ShowBannerAd()
	{
		calls.Add("ShowBannerAd");
	}

	public void LoadInterstitialAd()
	{
		calls.Add("LoadInterstitialAd");
	}

	public void LoadRewardInterstitialAd()
	{
		calls.Add("LoadRewardInterstitialAd");
	}
}
