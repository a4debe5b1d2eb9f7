/*
 * Falls back to the object's own AudioSource when no sound is assigned.
 */
using UnityEngine;

public class LevelSelectorSignal : MonoBehaviour
{
	public AudioSource sound;

	void Awake()
	{
		if (sound == null)
			sound = GetComponent<AudioSource>();
	}
}
