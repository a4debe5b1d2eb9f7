// Stand-in for NGUI's TweenScale: tweens the local scale from "from" to "to".
using UnityEngine;

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = go.transform.localScale;
		comp.to = scale;
		if (duration <= 0f)
		{
			comp.OnUpdate(1f);
			comp.enabled = false;
		}
		return comp;
	}

	protected override void OnUpdate(float factor)
	{
		transform.localScale = from * (1f - factor) + to * factor;
	}
}
