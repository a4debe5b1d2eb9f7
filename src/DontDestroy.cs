using UnityEngine;

/// <summary>
/// Keeps its object across scene loads.
/// </summary>
public class DontDestroy : MonoBehaviour
{
	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}
}
