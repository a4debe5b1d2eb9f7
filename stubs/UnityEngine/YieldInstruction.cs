// Stands in for UnityEngine.YieldInstruction: the base of what coroutines yield to wait.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
