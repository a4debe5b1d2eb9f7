// Stands in for UnityEngine.Color32 (named only).
namespace UnityEngine
{
	public struct Color32
	{
	}
}
