// Stands in for UnityEngine.SystemLanguage (Unity's values).
namespace UnityEngine
{
	public enum SystemLanguage
	{
		English = 10,
		French = 14
	}
}
