// Stands in for UnityEngine.RuntimePlatform (Unity's values).
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		OSXEditor = 0,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11
	}
}
