using UnityEngine;
using DG.Tweening;

//################################################
/// <summary>
/// Handles fading of a sprite in/out w/cb.
/// </summary>
//################################################
public class SpriteFaderScript : MonoBehaviour
{
    //################################################
    // VARIABLES
    //################################################

    // Inspector
    public SpriteRenderer targetSpriteRenderer;     // assign in inspector
    /// <summary>
    /// This is the colour reached at the end of the fade in; its alpha sets the peak opacity.
    /// </summary>
    public Color targetColor = Color.white;
    public float tweenDuration = 1.0f;
    public float delayInBetween = 1.0f;             // duration between fade in & out

    //################################################
    // FUNCTIONS
    //################################################

    //------------------------------------------------
    void Awake()
    {
    }
    //------------------------------------------------
    void Start()
    {
    }

    //------------------------------------------------
    /// <summary>
    /// Fade sprite out.
    /// </summary>
    //------------------------------------------------
    public void FadeOut()
    {
        // Fades toward transparent white rather than targetColor, so any tint is dropped while
        // fading out.
        targetSpriteRenderer.DOColor(new Color(1, 1, 1, 0), tweenDuration).OnUpdate(()=>OnColorUpdated(targetSpriteRenderer.color)).OnComplete(OnFadeInOutCompleteCallBack);
    }

    //------------------------------------------------
    /// <summary>
    /// Fade in, wait delay, fade out.
    /// </summary>
    //------------------------------------------------
    public void FadeInThenOut()
    {
        var tween = DOTween.Sequence();
        // The fade out is chained from OnComplete. With defaults, the whole cycle is 1 s in + 1 s
        // hold + 1 s out = 3 s.
        tween.Append(targetSpriteRenderer.DOColor(targetColor, tweenDuration).OnUpdate(()=>OnColorUpdated(targetSpriteRenderer.color)).OnComplete(OnFadeInBeforeOutCompleteCallBack));
        tween.Play();
    }

    //------------------------------------------------
    /// <summary>
    /// Pause before each fade out is invoked.
    /// </summary>
    //------------------------------------------------
    public void OnFadeInBeforeOutCompleteCallBack()
    {
        var tween = DOTween.Sequence();
        // The hold comes before the fade out and keeps the sprite at targetColor for
        // delayInBetween seconds.
        tween.AppendInterval(delayInBetween);
        tween.Append(targetSpriteRenderer.DOColor(new Color(1, 1, 1, 0), tweenDuration).OnUpdate(() => OnColorUpdated(targetSpriteRenderer.color)).OnComplete(OnFadeInOutCompleteCallBack));
        tween.Play();
    }

    //------------------------------------------------
    /// <summary>
    /// Called when sprite is faded back to transparency.
    /// </summary>
    //------------------------------------------------
    public void OnFadeInOutCompleteCallBack()
    {
    }

    //------------------------------------------------
    /// <summary>
    /// Called while sprite is being faded.
    /// </summary>
    /// <param name="color">Current color intensity of sprite.</param>
    //------------------------------------------------
    private void OnColorUpdated(Color color)
    {
    }
}
