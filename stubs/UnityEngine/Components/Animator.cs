// Stands in for UnityEngine.Animator: bool parameters and played states; a state named like a clip fires the clip's events.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		private string stateName;
		private float stateTime;
		private bool stateStarted;

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }

		public void SetBool(string name, bool value)
		{
			bools[name] = value;
		}

		public bool GetBool(string name)
		{
			return bools.TryGetValue(name, out bool value) && value;
		}

		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity)
		{
			// Negative infinity keeps the time of a state that is already playing.
			if (this.stateName == stateName && float.IsNegativeInfinity(normalizedTime))
				return;
			this.stateName = stateName;
			AnimationClip clip = CurrentClip();
			stateTime = float.IsNegativeInfinity(normalizedTime) || clip == null ? 0f : normalizedTime * clip.length;
			stateStarted = false;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo(stateName);
		}

		private AnimationClip CurrentClip()
		{
			if (runtimeAnimatorController == null || stateName == null)
				return null;
			return runtimeAnimatorController.clips.Find(c => c.name == stateName);
		}

		private void Update()
		{
			AnimationClip clip = CurrentClip();
			if (clip == null)
				return;
			// An event fires once when the played time passes it; one at the start time fires on the first frame.
			float from = stateTime;
			float to = Mathf.Min(stateTime + Time.deltaTime, clip.length);
			bool first = !stateStarted;
			stateStarted = true;
			stateTime = Mathf.Max(stateTime, to);
			string playing = stateName;
			foreach (AnimationEvent evt in clip.eventList.OrderBy(e => e.time).ToArray())
			{
				if ((evt.time > from || first && evt.time == from) && evt.time <= to)
				{
					gameObject.SendMessage(evt.functionName, evt.objectReferenceParameter);
					if (stateName != playing)
						return;
				}
			}
		}
	}
}
