// Stands in for UnityEngine.Collider2D: a 2D collider with its world bounds (no physics).
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public Bounds bounds
		{
			get
			{
				Vector3 size = Vector3.Scale(LocalSize(), transform.lossyScale);
				return new Bounds(transform.position, new Vector3(Mathf.Abs(size.x), Mathf.Abs(size.y), 0f));
			}
		}

		internal virtual Vector2 LocalSize()
		{
			return Vector2.zero;
		}
	}
}
