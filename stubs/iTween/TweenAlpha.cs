// Stand-in for NGUI's TweenAlpha: tweens the alpha of the UI Graphic on its object, or else of its SpriteRenderer's color.
using UnityEngine;
using UnityEngine.UI;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor)
	{
		float alpha = from + (to - from) * factor;
		Graphic graphic = GetComponent<Graphic>();
		if (graphic != null)
		{
			Color c = graphic.color;
			c.a = alpha;
			graphic.color = c;
			return;
		}
		SpriteRenderer sprite = GetComponent<SpriteRenderer>();
		if (sprite != null)
		{
			Color c = sprite.color;
			c.a = alpha;
			sprite.color = c;
		}
	}
}
