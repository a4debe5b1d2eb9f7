// Stands in for UnityEngine.Texture2D: an image (no pixels).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
		}
	}
}
