// Stands in for UnityEngine.BoxCollider: a 3D box collider (named only; no physics).
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
	}
}
