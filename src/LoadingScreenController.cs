/*
 * Subclass of ScreenController that holds progress-bar textures, an animator, a clip and a slider,
 * all set in the inspector. It also keeps a pending AsyncOperation for a scene load and an
 * iterator that can drive it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingScreenController : ScreenController {
    private int counter = 0;

    /// <summary>
    /// Static, so every instance shares this value and it survives scene loads.
    /// </summary>
    public static string nextSceneName;
    public string firstSceneName;
    public Texture2D emptyProgressBar; // Set this in the inspector.
    public Texture2D fullProgressBar;  // Set this in the inspector.
    public Animator progressBarAnimator;
    public AnimationClip progressBarAnimation;
    public Slider progressBar;

    /// <summary>
    /// Static and starting true, so any change persists across scene loads.
    /// </summary>
    public static bool isFirstTime = true;

    /// <summary>
    /// Stays null until a load operation is assigned.
    /// </summary>
    private AsyncOperation async = null;

    // Use this for initialization
    public override void Start () {}
    IEnumerator LoadNextScene () { yield break; }
    public override void Update () {}
}
