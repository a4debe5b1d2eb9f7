/*
 * Groups static fullscreen and banner ad calls that need no instance; IsFullscreenLoaded returns
 * false.
 */
using UnityEngine;

public class UnityAdsController : MonoBehaviour
{
	public static bool IsFullscreenLoaded()
	{
		return false;
	}
	
	public static void LoadFullscreen()
	{
	}
	
	public static void ShowFullscreen()
	{
	}
	
	public static void HideBannerAd()
	{
	}
	
	public static void ShowTopBannerAd()
	{
	}
	
	public static void ShowBannerAd()
	{
	}
}
