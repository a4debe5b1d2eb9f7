// Stand-in for DOTween's Sequence: tweens, intervals and callbacks placed on one timeline.
using System.Collections.Generic;
using System.Linq;

namespace DG.Tweening
{
	public class Sequence : Tween
	{
		private class Entry
		{
			public float position;
			public Tween tween;
			public TweenCallback callback;
		}

		private readonly List<Entry> entries = new List<Entry>();
		private float lastInsertTime;

		internal Sequence() : base(0f)
		{
		}

		public Sequence Append(Tween t)
		{
			return Insert(duration, t);
		}

		public Sequence Join(Tween t)
		{
			return Insert(lastInsertTime, t);
		}

		/// <summary>
		/// Nothing is refused here. DOTween ignores a tween that is already in a sequence, and any
		/// insert into a sequence that has already started. This stub accepts both.
		/// </summary>
		public Sequence Insert(float atPosition, Tween t)
		{
			DOTweenComponent.Remove(t);
			t.nested = true;
			lastInsertTime = atPosition;
			entries.Add(new Entry { position = atPosition, tween = t });
			duration = System.Math.Max(duration, atPosition + t.duration);
			return this;
		}

		public Sequence AppendInterval(float interval)
		{
			lastInsertTime = duration;
			duration += interval;
			return this;
		}

		public Sequence AppendCallback(TweenCallback callback)
		{
			lastInsertTime = duration;
			entries.Add(new Entry { position = duration, callback = callback });
			return this;
		}

		protected override void Apply(float time)
		{
			// A callback runs once, when the playhead reaches it; a tween follows the playhead from its position on.
			foreach (Entry e in entries.OrderBy(e => e.position).ToList())
			{
				if (time < e.position)
					continue;
				if (e.tween != null)
				{
					e.tween.Goto(time - e.position);
				}
				else if (e.callback != null)
				{
					TweenCallback callback = e.callback;
					e.callback = null;
					callback();
				}
			}
		}
	}
}
