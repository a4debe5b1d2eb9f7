// Stand-in for DOTween's Tween: the common part of tweeners and sequences (playhead, callbacks, auto-play, auto-kill).
using UnityEngine;

namespace DG.Tweening
{
	public abstract class Tween
	{
		internal float duration;
		internal float elapsed;
		internal bool started;
		internal bool completed;
		internal bool nested;
		internal readonly int createdFrame = Time.frameCount;
		internal TweenCallback onUpdate;
		internal TweenCallback onComplete;

		protected Tween(float duration)
		{
			this.duration = duration;
			// Tweens play by themselves, like DOTween's autoPlay.
			this.Play();
		}

		// A tween whose target was destroyed is killed without callbacks, as DOTween's safe mode does.
		internal virtual bool IsAlive
		{
			get { return true; }
		}

		// Moves the playhead to time t; returns true once the tween is over (completed or killed).
		internal bool Goto(float t)
		{
			if (completed)
				return true;
			if (!IsAlive)
			{
				completed = true;
				return true;
			}
			if (!started)
			{
				started = true;
				Startup();
			}
			elapsed = Mathf.Clamp(t, 0f, duration);
			Apply(elapsed);
			if (onUpdate != null)
				onUpdate();
			if (elapsed < duration)
				return false;
			completed = true;
			if (onComplete != null)
				onComplete();
			return true;
		}

		protected virtual void Startup()
		{
		}

		protected abstract void Apply(float time);
	}
}
