using UnityEngine;

public class AdMobListener : MonoBehaviour
{
	/// <summary>
	/// Each Awake overwrites _instance, so the listener awakened last is the one returned; it stays
	/// null until one exists.
	/// </summary>
	private static AdMobListener _instance;
	public static AdMobListener Instance
	{
		get 
		{
			return _instance;
		}
	}

	/// <summary>
	/// Static flags outlive scene loads, so a request set in one scene is still seen in the next.
	/// </summary>
	public static bool shouldLoadAppOpenAd = false;

	public static bool shouldHandleAppOpenAdClosed;

	public static bool shouldLoadInterstitialAd = false;
	// Similar to Interstitials, but played in a non-skippable mode.
	public static bool shouldLoadRewardedBasedVideoAd = false;
	public static AdMobAppOpenAdManager appOpenAdManager;
	public static int appOpenLoadRequestCount;

	public static bool shouldLoadRewardInterstitialAd = false;

	void Awake()
	{
		_instance = this;
		// Keeps this listener across scene loads so close callbacks still have a receiver.
		DontDestroyOnLoad(this);
	}

	// Returned when an interstitial ad is closed.
	public void OnInterstitialAdClosed()
	{
		this.enabled = false;
		// The banner is restored first, then a fresh interstitial is requested for the next show.
		AdMobManager.instance.ShowBannerAd();
		AdMobManager.instance.LoadInterstitialAd();
	}
	
	// Returned when an app open ad is closed.
	public void OnAppOpenAdClosed()
	{
		this.enabled = false;
	}
	
	// Returned when an rewarded ad is closed.
	public void OnRewardBasedVideoAdClosed()
	{
	}
	
	// Returned when an reward inter ad is closed.
	public void OnRewardInterstitialAdClosed()
	{
		this.enabled = false;
		AdMobManager.instance.LoadRewardInterstitialAd();
	}
	
	public void Update()
	{
	}
}
