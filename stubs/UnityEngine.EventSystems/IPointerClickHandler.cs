// Stands in for UnityEngine.EventSystems.IPointerClickHandler: the receiver of the pointer click event.
namespace UnityEngine.EventSystems
{
	public interface IPointerClickHandler : IEventSystemHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}
