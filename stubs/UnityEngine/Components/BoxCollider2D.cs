// Stands in for UnityEngine.BoxCollider2D: a 2D box of a size (no physics).
namespace UnityEngine
{
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size { get; set; } = new Vector2(1f, 1f);

		internal override Vector2 LocalSize()
		{
			return size;
		}
	}
}
