/*
 * Scene-change helper: the static LoadLevel takes a scene name, a fade duration and a colour. The
 * private StartFade and the RunFade coroutine take the same three arguments.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Ricimi
{
    public class Transition : MonoBehaviour
    {
        /// <summary>
        /// Static, so every Transition instance and the static LoadLevel share one canvas
        /// reference; each instance keeps its own overlay.
        /// </summary>
        private static GameObject m_canvas;
        private GameObject m_overlay;
        private void Awake()
        {
        }

        public static void LoadLevel(string level, float duration, Color color)
        {
        }

        private void StartFade(string level, float duration, Color fadeColor)
        {
        }

        private IEnumerator RunFade(string level, float duration, Color fadeColor)
        {
            yield break;
        }
    }
}
