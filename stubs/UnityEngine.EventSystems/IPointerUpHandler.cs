// Stands in for UnityEngine.EventSystems.IPointerUpHandler: the receiver of the pointer up event.
namespace UnityEngine.EventSystems
{
	public interface IPointerUpHandler : IEventSystemHandler
	{
		void OnPointerUp(PointerEventData eventData);
	}
}
