// Stands in for UnityEngine.EventSystems.IPointerDownHandler: the receiver of the pointer down event.
namespace UnityEngine.EventSystems
{
	public interface IPointerDownHandler : IEventSystemHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
