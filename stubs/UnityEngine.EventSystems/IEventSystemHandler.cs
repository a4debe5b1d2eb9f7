// Stands in for UnityEngine.EventSystems.IEventSystemHandler: the marker of event-system receivers.
namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}
}
