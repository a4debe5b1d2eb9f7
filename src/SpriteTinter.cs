using DG.Tweening;
using UnityEngine;

//################################################
/// <summary>
/// Handles tinting of a sprite.
/// </summary>
//################################################
public class SpriteTinter : MonoBehaviour
{
    //################################################
    // VARIABLES
    //################################################

    // Inspector
    public Color targetColorTint = Color.white;                                   // default untinted, shows original image color
    public Color currentColorTint;
    public float tweenDuration = 1.0f;

    // Unity
    private SpriteRenderer spriteRenderer;


    //################################################
    // FUNCTIONS
    //################################################

    //------------------------------------------------
    void Start()
    {
        // Tint and Retint use this renderer, so they need Start to have run first.
        spriteRenderer = GetComponent<SpriteRenderer>();
    }
    //------------------------------------------------
    /// <summary>
    /// Re-tints a sprite to target color.
    /// </summary>
    //------------------------------------------------
    public void Retint(Color targetColor)
    {
        // The colour is stored so that a later Tint() call reuses it.
        targetColorTint = targetColor;
        Tint();
    }

    //------------------------------------------------
    /// <summary>
    /// Tint a sprite to target color.
    /// </summary>
    //------------------------------------------------
    public void Tint()
    {
        var tween = DOTween.Sequence();
        // The tween starts from the renderer's current colour and always lasts tweenDuration,
        // however near the target it already is.
        tween.Append(spriteRenderer.DOColor(targetColorTint, tweenDuration).OnUpdate(() => OnColorUpdated(spriteRenderer.color)));
        tween.Play();
    }

    //------------------------------------------------
    /// <summary>
    /// Called while sprite is being tinted.
    /// </summary>
    /// <param name="color">Current color intensity of sprite.</param>
    //------------------------------------------------
    private void OnColorUpdated(Color color)
    {
    }
}
