using UnityEngine;

namespace CysaNo
{
	/// <summary>
	/// The CysaNo game's manager.
	/// </summary>
	public class GameManager : MonoBehaviour
	{
	}
}
