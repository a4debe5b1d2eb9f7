// Stands in for UnityEngine.Rigidbody2D: forces pushed onto a 2D body, summed into its velocity (no solver).
namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		public float mass { get; set; } = 1f;

		public Vector2 velocity { get; set; }

		public Vector2 totalForce { get; set; }

		public float totalTorque { get; set; }

		public void AddForceAtPosition(Vector2 force, Vector2 position)
		{
			// A continuous force acts over one physics step; off the body's centre it also turns the body.
			totalForce = new Vector2(totalForce.x + force.x, totalForce.y + force.y);
			velocity = new Vector2(velocity.x + force.x / mass * Time.fixedDeltaTime, velocity.y + force.y / mass * Time.fixedDeltaTime);
			float rx = position.x - transform.position.x;
			float ry = position.y - transform.position.y;
			totalTorque += rx * force.y - ry * force.x;
		}
	}
}
