// Stands in for UnityEngine.Animation: the legacy animation component (named only).
namespace UnityEngine
{
	public class Animation : Behaviour
	{
	}
}
