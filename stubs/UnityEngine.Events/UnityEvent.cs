// Stands in for UnityEngine.Events.UnityEvent: runtime listeners called in order by Invoke.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public class UnityEvent
	{
		private readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call)
		{
			listeners.Add(call);
		}

		public void Invoke()
		{
			// A listener may add listeners while the event runs.
			foreach (UnityAction call in listeners.ToArray())
				call();
		}
	}
}
