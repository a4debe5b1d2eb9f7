// Stands in for UnityEngine.EventSystems.IPointerEnterHandler: the receiver of the pointer enter event.
namespace UnityEngine.EventSystems
{
	public interface IPointerEnterHandler : IEventSystemHandler
	{
		void OnPointerEnter(PointerEventData eventData);
	}
}
