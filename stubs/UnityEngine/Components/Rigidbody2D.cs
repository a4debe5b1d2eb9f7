// Stands in for UnityEngine.Rigidbody2D: the forces pushed onto a 2D body, summed (no solver).
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public Vector2 totalForce { get; set; }

		public void AddForceAtPosition(Vector2 force, Vector2 position)
		{
			totalForce += force;
		}
	}
}
