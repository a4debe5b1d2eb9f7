// Stand-in for DOTween's ShortcutExtensions: the DO… tweens of Transform and SpriteRenderer.
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		/// <summary>
		/// DOTween's DOLocalMove also takes an optional snapping flag, which this stub lacks.
		/// </summary>
		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.localPosition;
				return p => target.localPosition = from + (endValue - from) * p;
			});
		}

		public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				float from = target.localPosition.z;
				return p =>
				{
					Vector3 v = target.localPosition;
					v.z = from + (endValue - from) * p;
					target.localPosition = v;
				};
			});
		}

		/// <summary>
		/// DOTween also has a DOScale(float, float) overload for uniform scale, which this stub
		/// lacks.
		/// </summary>
		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.localScale;
				return p => target.localScale = from + (endValue - from) * p;
			});
		}

		// RotateMode.Fast: each angle takes the shortest way to the end value.
		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				Vector3 from = target.localEulerAngles;
				Vector3 change = new Vector3(Shortest(from.x, endValue.x), Shortest(from.y, endValue.y), Shortest(from.z, endValue.z));
				return p => target.localRotation = Quaternion.Euler(from + change * p);
			});
		}

		public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
		{
			return new Tweener(target, duration, () =>
			{
				Color a = target.color;
				return p => target.color = new Color(a.r + (endValue.r - a.r) * p, a.g + (endValue.g - a.g) * p, a.b + (endValue.b - a.b) * p, a.a + (endValue.a - a.a) * p);
			});
		}

		private static float Shortest(float from, float to)
		{
			float d = (to - from) % 360f;
			if (d > 180f)
				d -= 360f;
			else if (d < -180f)
				d += 360f;
			return d;
		}
	}
}
