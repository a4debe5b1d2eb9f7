// Stands in for UnityEngine.AudioSource: what it plays and for how long (no sound); EngineHost.PlayedClips lists the clips started.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		internal static readonly List<AudioClip> s_Played = new List<AudioClip>();

		static AudioSource()
		{
			EngineHost.s_OnReset += () => s_Played.Clear();
		}

		private float m_Volume = 1f;
		private bool playing;
		private float time;
		private float oneShotLeft;

		public AudioClip clip { get; set; }

		public float volume
		{
			get { return m_Volume; }
			set { m_Volume = Mathf.Clamp(value, 0f, 1f); }
		}

		public float pitch { get; set; } = 1f;

		public bool loop { get; set; }

		public bool mute { get; set; }

		public bool isPlaying
		{
			get { return playing || oneShotLeft > 0f; }
		}

		public void Play()
		{
			if (clip == null || !Playable())
				return;
			playing = true;
			time = 0f;
			s_Played.Add(clip);
		}

		public void Pause()
		{
			playing = false;
		}

		public void Stop()
		{
			playing = false;
			time = 0f;
			oneShotLeft = 0f;
		}

		public void PlayOneShot(AudioClip clip)
		{
			PlayOneShot(clip, 1f);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if (clip == null || !Playable())
				return;
			// volumeScale is ignored here; Unity scales the one-shot's volume by it.
			oneShotLeft = Mathf.Max(oneShotLeft, Length(clip));
			s_Played.Add(clip);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			// As Unity does: a temporary object that plays the clip once and is destroyed after it.
			GameObject go = new GameObject("One shot audio");
			go.transform.position = position;
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = clip;
			source.Play();
			Object.Destroy(go, clip.length * (Time.timeScale < 0.01f ? 0.01f : Time.timeScale));
		}

		private bool Playable()
		{
			bool on = enabled && gameObject.IsLive;
			if (!on)
				Debug.LogWarning("Can not play a disabled audio source");
			return on;
		}

		private float Length(AudioClip c)
		{
			return c.length / Mathf.Max(Mathf.Abs(pitch), 0.01f);
		}

		private void Update()
		{
			if (AudioListener.pause)
				return;
			float step = Time.unscaledDeltaTime;
			oneShotLeft = Mathf.Max(0f, oneShotLeft - step);
			if (!playing)
				return;
			if (clip == null)
			{
				Stop();
				return;
			}
			time += step;
			if (time >= Length(clip))
			{
				if (loop)
					time = Length(clip) > 0f ? time % Length(clip) : 0f;
				else
					Stop();
			}
		}
	}
}
