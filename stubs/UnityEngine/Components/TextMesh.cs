// Stands in for UnityEngine.TextMesh: 3D text (named only).
namespace UnityEngine
{
	public class TextMesh : Component
	{
	}
}
