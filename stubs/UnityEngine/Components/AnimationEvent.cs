// Stands in for UnityEngine.AnimationEvent: a function called by name at a time of a clip, with its object parameter.
namespace UnityEngine
{
	public class AnimationEvent
	{
		public float time { get; set; }

		public string functionName { get; set; }

		public Object objectReferenceParameter { get; set; }
	}
}
