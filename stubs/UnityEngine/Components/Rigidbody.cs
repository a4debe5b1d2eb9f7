// Stands in for UnityEngine.Rigidbody: a 3D body (named only; no physics).
namespace UnityEngine
{
	public class Rigidbody : Component
	{
	}
}
