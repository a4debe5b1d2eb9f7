// Stands in for UnityEngine.SpriteRenderer: the tint a 2D object is drawn with (no drawing).
namespace UnityEngine
{
	public class SpriteRenderer : Renderer
	{
		public Color color { get; set; } = Color.white;
	}
}
