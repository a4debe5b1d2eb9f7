// Stand-in for the game's ad service: records each request; no interstitial is shown, and a rewarded video is not watched unless a test sets so.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public static AdManager Instance;

	public bool isCrossPromotionAdShowing;

	public bool videoWatched;

	public readonly List<string> calls = new List<string>();

	public static AdManager Get()
	{
		return Instance;
	}

	private void Awake()
	{
		Instance = this;
	}

	public void ShowInterstitial()
	{
		calls.Add("ShowInterstitial");
	}

	public void HandlerSimpleUnityVideoAds(AdsRewardType rewardType, Action<bool> onFinished)
	{
		calls.Add("HandlerSimpleUnityVideoAds " + rewardType);
		if (onFinished != null)
			onFinished(videoWatched);
	}

	public void HideSimpleUnityVideoAds()
	{
		calls.Add("HideSimpleUnityVideoAds");
	}
}
