// Stands in for UnityEngine.EventSystems.IPointerExitHandler: the receiver of the pointer exit event.
namespace UnityEngine.EventSystems
{
	public interface IPointerExitHandler : IEventSystemHandler
	{
		void OnPointerExit(PointerEventData eventData);
	}
}
