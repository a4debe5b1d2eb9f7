/*
 * ScriptableObject asset storing sprite frames, a frame duration and a loop flag. The enum lists
 * the reset choices.
 */
using UnityEngine;

public enum SpriteFrameAnimationResetOption {
    DontReset,
    ResetIfNew,
    ResetAlways
}

public class SpriteFrameAnimation : ScriptableObject {
    public bool loop = false;
    public float frameDuration = 0;
    public Sprite[] frames;
}
