// Stands in for UnityEngine.SpriteRenderer: the sprite and tint a 2D object is drawn with (no drawing).
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }

		public Color color { get; set; } = Color.white;
	}
}
