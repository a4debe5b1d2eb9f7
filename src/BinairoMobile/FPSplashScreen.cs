/*
 * A MonoBehaviour with a static GetInstance accessor over a private static instance field, methods
 * to show and hide a splash screen, and static startup-time and minimum-delay values.
 */
using UnityEngine;
using Controllers;
using System;

namespace BinairoMobile
{
    public class FPSplashScreen : MonoBehaviour
    {
        public GameObject screen;

        private static FPSplashScreen instance;

        public static DateTime startupTime;

        /// <summary>
        /// Static but neither const nor readonly, so any code can change it at run time.
        /// </summary>
        public static double MIN_SECONDS_BEFORE_SPLASH_SCREEN_IS_SHOWN;

        public static FPSplashScreen GetInstance()
        {
            return null;
        }

        public void ShowSplashScreen()
        {
        }

        public void HideSplashScreen()
        {
        }

        public void Awake()
        {
        }
    }
}
