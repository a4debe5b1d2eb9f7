/*
 * A Unity component for background music that holds an AudioSource and offers public fade-in and
 * fade-out calls.
 */
using System.Collections;
using UnityEngine;

namespace Ricimi
{
    public class BackgroundMusic : MonoBehaviour
    {
        /// <summary>
        /// Static, so every BackgroundMusic shares this one reference.
        /// </summary>
        public static BackgroundMusic Instance;

        private AudioSource m_audioSource;

        private enum Fade { In, Out }

        private void Awake()
        {
        }

        public void FadeIn()
        {
        }

        public void FadeOut()
        {
        }

        private IEnumerator FadeAudio(float time, Fade fadeType)
        {
            return null;
        }
    }
}
