// Stands in for UnityEngine.EventSystems.PointerEventData: the data handed to pointer handlers.
namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}
}
