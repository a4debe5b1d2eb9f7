// Stands in for UnityEngine.AnimationClip: a named clip of a length, with the events added to it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		internal readonly List<AnimationEvent> eventList = new List<AnimationEvent>();

		public float length { get; internal set; }

		public AnimationEvent[] events
		{
			get { return eventList.ToArray(); }
			set { eventList.Clear(); eventList.AddRange(value); }
		}

		public void AddEvent(AnimationEvent evt)
		{
			eventList.Add(evt);
		}
	}
}
