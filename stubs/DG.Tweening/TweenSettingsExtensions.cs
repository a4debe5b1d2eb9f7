// Stand-in for DOTween's TweenSettingsExtensions: callbacks and Play on any tween.
namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onUpdate = action;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.onComplete = action;
			return t;
		}

		// Starts the tween on the engine's frames; a tween inside a sequence or already over is left alone.
		public static T Play<T>(this T t) where T : Tween
		{
			if (!t.nested && !t.completed)
				DOTweenComponent.Add(t);
			return t;
		}
	}
}
