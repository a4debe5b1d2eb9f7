/*
 * Stores a sound effect manager reference and one audio clip, both assignable in the Unity
 * inspector.
 */
using UnityEngine;

public class FPSoundPlayer : MonoBehaviour
{
	public SoundFxManager soundFXManager;

	public AudioClip soundEffect;
}
