/*
 * An empty CysaNo component, distinct from the global GameManager class.
 */
using UnityEngine;

namespace CysaNo
{
	public class GameManager : MonoBehaviour
	{
	}
}
