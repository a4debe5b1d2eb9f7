// Stand-in for NGUI's UITweener: a component that plays a linear factor from 0 to 1 over "duration" seconds after "delay" (real time, as NGUI's ignoreTimeScale), then disables itself.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float delay;
	public float duration = 1f;

	private bool started;
	private float startTime;
	private float factor;

	public void Play()
	{
		PlayForward();
	}

	public void PlayForward()
	{
		if (!enabled)
		{
			enabled = true;
			started = false;
		}
		DoUpdate();
	}

	// Restarts the tween from its beginning on the given object, adding the component if missing.
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null)
			comp = go.AddComponent<T>();
		comp.started = false;
		comp.factor = 0f;
		comp.duration = duration;
		comp.delay = 0f;
		comp.enabled = true;
		return comp;
	}

	private void Start()
	{
		DoUpdate();
	}

	private void Update()
	{
		DoUpdate();
	}

	private void DoUpdate()
	{
		float delta = Time.unscaledDeltaTime;
		if (!started)
		{
			delta = 0f;
			started = true;
			startTime = Time.unscaledTime + delay;
		}
		if (Time.unscaledTime < startTime)
			return;
		factor += duration == 0f ? 1f : delta / duration;
		if (factor >= 1f)
		{
			factor = 1f;
			OnUpdate(1f);
			enabled = false;
		}
		else
		{
			OnUpdate(factor);
		}
	}

	protected abstract void OnUpdate(float factor);
}
