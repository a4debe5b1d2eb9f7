// Stands in for UnityEngine.Events.UnityAction: the zero-argument callback of UnityEvent.
namespace UnityEngine.Events
{
	public delegate void UnityAction();
}
