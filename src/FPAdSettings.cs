/// <summary>
/// Holds the AdMob application and ad-unit identifiers for Android and iOS, one string per platform
/// for the app itself and for banner, interstitial, rewarded, rewarded interstitial and app open
/// ads. Being public, static and not readonly, they can be read or reassigned from anywhere without
/// creating an instance.
/// </summary>
public class FPAdSettings
{
    public static string AdMobAndroidAppId = "YOUR_ADMOB_ANDROID_APP_ID";
    
    public static string AdMobIOSAppId = "YOUR_ADMOB_IOS_APP_ID";
    
    public static string AdMobAndroidBannerId = "YOUR_ADMOB_ANDROID_BANNER_ID";
    
    public static string AdMobAndroidInterstitialId = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";
    
    public static string AdMobAndroidRewardedId = "YOUR_ADMOB_ANDROID_REWARDED_ID";
    
    public static string AdMobAndroidRewardedInterstitialId = "YOUR_ADMOB_ANDROID_REWARDED_INTERSTITIAL_ID";
    
    public static string AdMobAndroidAppOpenId = "YOUR_ADMOB_ANDROID_APP_OPEN_ID";
    
    public static string AdMobIOSBannerId = "YOUR_ADMOB_IOS_BANNER_ID";
    
    public static string AdMobIOSInterstitialId = "YOUR_ADMOB_IOS_INTERSTITIAL_ID";
    
    public static string AdMobIOSRewardedId = "YOUR_ADMOB_IOS_REWARDED_ID";
    
    public static string AdMobIOSRewardedInterstitialId = "YOUR_ADMOB_IOS_REWARDED_INTERSTITIAL_ID";
    
    public static string AdMobIOSAppOpenId = "YOUR_ADMOB_IOS_APP_OPEN_ID";
}
