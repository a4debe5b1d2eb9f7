using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public static class ScrollRectExtensions
{
	/// <summary>
	/// Scrolls the rect smoothly, covering at speed the share of the way left per second, to the
	/// horizontal place that target takes in the rect's view.
	/// </summary>
	public static void SmoothScrollRectTo(this ScrollRect scrollRect, RectTransform target, float speed)
	{
		float position = 1f;
		RectTransform view = scrollRect.transform as RectTransform;
		if (view != null && view.sizeDelta.x > 0f)
			position = Mathf.Clamp01(0.5f + (target.position.x - view.position.x) / view.sizeDelta.x);
		scrollRect.StartCoroutine(SmoothScroll(scrollRect, position, speed));
	}

	private static IEnumerator SmoothScroll(ScrollRect scrollRect, float position, float speed)
	{
		while (Mathf.Abs(scrollRect.horizontalNormalizedPosition - position) > 0.001f)
		{
			yield return null;
			scrollRect.horizontalNormalizedPosition = Mathf.Lerp(scrollRect.horizontalNormalizedPosition, position, Mathf.Clamp01(speed * Time.deltaTime));
		}
		scrollRect.horizontalNormalizedPosition = position;
	}
}
