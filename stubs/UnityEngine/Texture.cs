// Stands in for UnityEngine.Texture: an image (named only; no pixels).
namespace UnityEngine
{
	public class Texture : Object
	{
	}
}
