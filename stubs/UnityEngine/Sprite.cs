// Stands in for UnityEngine.Sprite: a texture region; nothing is drawn.
namespace UnityEngine
{
	public sealed class Sprite : Object
	{
		Sprite()
		{
		}

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite();
		}
	}
}
