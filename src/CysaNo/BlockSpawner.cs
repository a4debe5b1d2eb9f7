/*
 * An empty component in the CysaNo namespace, used only as a type.
 */
using UnityEngine;

namespace CysaNo
{
	public class BlockSpawner : MonoBehaviour
	{
	}
}
