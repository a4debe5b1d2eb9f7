// Stands in for UnityEngine.Collision2D: the data of a 2D collision (named only).
namespace UnityEngine
{
	public class Collision2D
	{
	}
}
