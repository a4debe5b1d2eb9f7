// Stands in for UnityEngine.Canvas: the root of a UI hierarchy (named only).
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
	}
}
