// Stands in for UnityEngine.EventSystems.UIBehaviour: the base of the UI components, with Unity's overridable Start.
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		protected virtual void Start() { }
	}
}
