// Stands in for UnityEngine.Collider: a 3D collider (named only; no physics).
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
