// Stand-in for DOTween's Tweener: one value of one target tweened from its value at start-up to an end value (ease OutQuad, DOTween's default).
using System;

namespace DG.Tweening
{
	public class Tweener : Tween
	{
		private readonly UnityEngine.Object target;
		private readonly Func<Action<float>> setup;
		private Action<float> setter;

		// setup reads the start value when the tween starts and returns the setter of an eased factor.
		internal Tweener(UnityEngine.Object target, float duration, Func<Action<float>> setup) : base(duration)
		{
			this.target = target;
			this.setup = setup;
		}

		internal override bool IsAlive
		{
			get { return target != null; }
		}

		protected override void Startup()
		{
			setter = setup();
		}

		protected override void Apply(float time)
		{
			float p = duration > 0f ? time / duration : 1f;
			setter(p * (2f - p));
		}
	}
}
