/*
 * Holds game-wide settings for ads, rating, news and backup prompts, split between static fields
 * shared by all code and instance fields set on the component. Awake's body is empty, so nothing
 * here assigns the static instance reference.
 */
using UnityEngine;

public class GenericGameSettings : MonoBehaviour
{
    public virtual void Awake()
    {
    }

    /// <summary>
    /// No shown code assigns this static reference, so reading it before something sets it yields
    /// null.
    /// </summary>
    public static GenericGameSettings instance;

    public static bool bannerInGame;

    public bool allowInterstitialForReward;

    /// <summary>
    /// Static with an initializer, so it is already true when the class loads, independent of any
    /// GenericGameSettings component.
    /// </summary>
    public static bool showRateButtonOnLevelSelectScreen = true;

    public bool isNewVersionAvailable;

    public string installed_version;

    public string latest_store_version;

    public bool allowAppOpenAds;

    public float appOpenAdsPercentOfUsers;

    public float appOpenAdsPercentOfChanceOfShowing;

    public bool allowRewardedInterstitialAds;

    public float rewardedInterstitialAdsPercentOfUsers;

    public float rewardedInterstitialAdsPercentOfChanceOfShowing;

    public static bool allowRewardedVideoAds = false;

    public static bool hasNews = false;

    public static string newsURL = "http://tabtale.com";

    public static string newsButtonText = "More Info";

    public static bool loadInterstitialOnWin;

    /// <summary>
    /// These three static flags all start true, while loadInterstitialOnWin and promptToBackup
    /// start at the bool default, false.
    /// </summary>
    public static bool onlyLoadAppOpenAdInSetupAdFunction = true;

    public static bool onlyLoadRewardedInterstitialAdInSetupAdFunction = true;

    public static bool onlyLoadRewardedVideoAdInSetupAdFunction = true;

    public static int secondsBetweenAppOpenAds = 16;

    public static int appOpenLoadInterval = 30;

    public static bool promptToBackup;

    public static int promptToBackupWhen = 50;

    public static bool shouldPromptToBackupAfterError;

    public bool fetchScores;
}
