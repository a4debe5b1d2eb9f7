// Stands in for UnityEngine.LayerMask (named only).
namespace UnityEngine
{
	public struct LayerMask
	{
	}
}
