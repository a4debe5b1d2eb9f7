using UnityEngine;
using UnityEngine.UI;
#if UNITY_IOS
using UnityEngine.iOS;
using UnityEngine.SocialPlatforms.GameCenter;
#endif
#if UNITY_ANDROID
using UnityEngine.SocialPlatforms.Impl;
#endif

public class Util : MonoBehaviour
{
    private static bool isTouchDetected = false;

    void Start()
    {

    }

    public static float GetDevicWidthInches()
    {

        var resolution = Screen.currentResolution;

        return resolution.width / Screen.dpi;
    }

    public static float GetDevicHeightInches()
    {

        var resolution = Screen.currentResolution;

        return resolution.height / Screen.dpi;
    }

    public static float GetDeviceDiagonalSizeInInches()
    {

        bool isTablet = IsTablet();
        if (Consts.Platform.CURRENT == Consts.Platform.ANDROID)
        {
            var maxWidth0 = Mathf.Max(Screen.safeArea.width, Screen.safeArea.height);
            var minHeight0 = Mathf.Min(Screen.safeArea.width, Screen.safeArea.height);

            var width = maxWidth0;
            var height = minHeight0;
            if (isTablet)
            {
                var maxForAnd = Mathf.Max(Screen.width, Screen.height);
                var minForAnd = Mathf.Min(Screen.width, Screen.height);
                width = maxForAnd;
                height = minForAnd;
            }
            else
            {
                if (maxWidth0 / minHeight0 > (1920f / 1200f))
                {
                    width = minHeight0;
                    height = maxWidth0;
                }
                else
                {
                    var actualWidth = Consts.GetScreenSafeArea().width;
                    var actualHeight = Consts.GetScreenSafeArea().height;
                    var resultWidth = Mathf.Min(actualWidth, actualHeight);
                    var resultHeight = Mathf.Max(actualWidth, actualHeight);
                    if (resultWidth / resultHeight < (Screen.safeArea.width / Screen.safeArea.height))
                    {
                        width = minHeight0;
                        height = maxWidth0;
                    }
                    else
                    {
                        width = maxWidth0;
                        height = minHeight0;
                    }
                }
            }

            var screenW = Screen.width;
            var screenH = Screen.height;
            float screenDiw = screenW > screenH ? screenW : screenH;

            float displayFactor = width / screenDiw;

            float formFactorX = displayFactor;
            float formFactorY = displayFactor;


            float dispWidthInches = (width / formFactorX) / Screen.dpi;
            float dispHeightInches = (height / formFactorY) / Screen.dpi;
            return Mathf.Sqrt(dispWidthInches * dispWidthInches + dispHeightInches * dispHeightInches);
        }

        return Mathf.Sqrt(GetDevicWidthInches() * GetDevicWidthInches() + GetDevicHeightInches() * GetDevicHeightInches());
    }

    public static bool DoesSupportiOSAppTrackingPrompt()
    {
        return false;
    }

    public static bool HasTrackingBeenDetermined()
    {
        return false;
    }

    public static bool IsIOS14p5OrNewer()
    {
        return false;
    }

    public static void AdjustUIScrollSettings()
    {

        var scrollRects = GameObject.FindObjectsOfType<ScrollRect>();
        float screenWInch = (Screen.width) / Screen.dpi;
        if (scrollRects != null)
        {
            foreach (var scrollRect in scrollRects)
            {
                if (Consts.Platform.CURRENT == Consts.Platform.ANDROID)
                {
                    if (screenWInch < 6f)
                    {
#if UNITY_ANDROID && UNITY_2017_1_OR_NEWER
                        scrollRect.scrollSensitivity = (int)((Screen.width / (1080f * 0.1f)) * 150);
#endif
                    }
                    else
                    {
#if UNITY_ANDROID && UNITY_2017_1_OR_NEWER
                        scrollRect.scrollSensitivity = (int)((Screen.width / (2049f * 0.1f)) * 150);
#endif
                    }
                }
            }
        }
    }

    public static float GetDeviceWidthInInch()
    {
        var resolution = Screen.currentResolution;
        var screenDensity = Screen.dpi;
        if (IsTablet())
        {
            return resolution.width / screenDensity;
        }
        else
        {
            return Screen.width / screenDensity;
        }
    }

    public static void CustomApplicationQuit()
    {

    }

    public static void Logger(string text)
    {

    }

    public static string FirstCharToUpper(string str)
    {

        return null;
    }

    public static void FitIntoBoxCollider(GameObject myGameObject, BoxCollider boxCollider, float offsetPercentFraction)
    {

    }

    public Component CopyComponent(Component original, GameObject destination)
    {

        return null;

    }

    public static bool IsTablet()
    {

        var resolution = Screen.currentResolution;
        var screenDensity = Screen.dpi;
        float dpToInch = (float)resolution.width / screenDensity;

        return (dpToInch >= 6) && (Camera.main != null && Camera.main.aspect < 1.4f);

    }

    public static void ResetPhysic(GameObject o)
    {

    }

    public static void SetTouchDetected(bool hasTouchBeenDetected)
    {

        isTouchDetected = hasTouchBeenDetected;
    }

    public static bool IsTouchDetected()
    {

        return isTouchDetected;
    }

    public static bool isTV()
    {

        return false;
    }

    public static bool isAmazonTV()
    {

        return false;
    }

    public static bool IsIOS()
    {

        return Consts.Platform.CURRENT == Consts.Platform.IOS;
    }

    public static void AdjustPixelDragThreshold()
    {


    }

    public static bool IsKindle()
    {

        return Consts.Platform.CURRENT == Consts.Platform.AMAZON;
    }

    public static void FitAspectRatio(float width, float height, Camera camera)
    {




    }

    public static void FitAspectRatioH(float width, float height, Camera camera)
    {

    }

    public static void FitAspectRatioV(float width, float height, Camera camera)
    {

    }

    void Update()
    {
    }

    public static GameObject FindInChildren(GameObject go, string name)
    {

        return null;
    }

    public static void DisableAllRenderers(GameObject targetGameObject)
    {

    }

    public static string GetTimeTextFromSeconds(float timeInSeconds)
    {

        return null;
    }

    public static string KiloFormat(int num)
    {

        return null;
    }

    public static string FormatNumber(int num, bool includeSuffix)
    {

        return null;
    }

}
