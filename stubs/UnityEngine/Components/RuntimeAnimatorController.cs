// Stands in for UnityEngine.RuntimeAnimatorController: the clips an animator's states play.
using System.Collections.Generic;

namespace UnityEngine
{
	public class RuntimeAnimatorController : Object
	{
		internal readonly List<AnimationClip> clips = new List<AnimationClip>();

		internal RuntimeAnimatorController() { }

		public AnimationClip[] animationClips
		{
			get { return clips.ToArray(); }
		}
	}
}
