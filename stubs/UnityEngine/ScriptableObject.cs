// Stands in for UnityEngine.ScriptableObject: a data asset (named only).
namespace UnityEngine
{
	public class ScriptableObject : Object
	{
	}
}
