/*
 * Listens for interstitial closes on one component kept across scene loads, recording the signal,
 * disabling itself, and requesting a fresh interstitial load when asked to.
 */
using UnityEngine;

public class InterstitialAdListener : MonoBehaviour
{
	private static InterstitialAdListener _instance;
	public static InterstitialAdListener Instance
	{
		get 
		{
			return _instance;
		}
	}

	public GameObject handler;
	public bool isSignalReceived = false;
	public bool shouldLoadInterstitialWhenClosed = false;

	void Awake()
	{
		_instance = this;
		DontDestroyOnLoad(this);
	}

	// Returned when an interstitial ad is closed.
	public virtual void OnInterstitialClosed()
	{
		this.isSignalReceived = true;
		this.enabled = false;

		if(shouldLoadInterstitialWhenClosed == true)
		{
			// Reset before loading so that each time the flag is set, at most one reload request
			// follows.
			shouldLoadInterstitialWhenClosed = false;
			Debug.Log ("B");
			AdMobManager.instance.LoadInterstitialAd();
			Debug.Log ("C");
		}
	}
	
	public void Update()
	{
	}
}
