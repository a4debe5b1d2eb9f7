using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays sound effects on a pool of voices (PooledAudioSource); a voice is added when all are busy.
/// </summary>
public class AudioController : MonoBehaviour
{
	public static AudioController my;
	public static AudioController instance;

	public AudioClip buttonClick;

	public List<PooledAudioSource> voices = new List<PooledAudioSource>();

	private void Awake()
	{
		my = this;
		instance = this;
	}

	/// <summary>
	/// Plays the clip once; when no voice is free it takes over one that allows interruption.
	/// </summary>
	public void PlaySound(AudioClip clip, float volume)
	{
		if (clip == null)
		{
			return;
		}
		GetVoice(true).Play(clip, volume);
	}

	/// <summary>
	/// Plays the clip once over whatever is playing, never interrupting another sound.
	/// </summary>
	public void PlayLayeredSound(AudioClip clip)
	{
		if (clip == null)
		{
			return;
		}
		GetVoice(false).Play(clip);
	}

	private PooledAudioSource GetVoice(bool mayInterrupt)
	{
		foreach (PooledAudioSource voice in voices)
		{
			if (voice.isAvailable)
			{
				return voice;
			}
		}
		if (mayInterrupt)
		{
			foreach (PooledAudioSource voice in voices)
			{
				if (voice.allowInterrupt)
				{
					return voice;
				}
			}
		}
		GameObject voiceObject = new GameObject("Voice" + voices.Count);
		voiceObject.transform.parent = transform;
		PooledAudioSource newVoice = voiceObject.AddComponent<PooledAudioSource>();
		newVoice.audioSource = voiceObject.AddComponent<AudioSource>();
		voices.Add(newVoice);
		return newVoice;
	}
}
