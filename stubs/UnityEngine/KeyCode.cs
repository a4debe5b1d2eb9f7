// Stands in for UnityEngine.KeyCode (Unity's values).
namespace UnityEngine
{
	public enum KeyCode
	{
		Escape = 27, Space = 32,
		A = 97, D = 100, F = 102, S = 115,
		RightArrow = 275, LeftArrow = 276, F1 = 282, LeftControl = 306,
		Mouse0 = 323
	}
}
