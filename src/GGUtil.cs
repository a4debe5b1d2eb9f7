using UnityEngine;

public static class GGUtil
{
	/// <summary>
	/// The object's own renderer, or else the first one among its children.
	/// </summary>
	public static Renderer GetRenderer(GameObject gameObject)
	{
		Renderer renderer = gameObject.GetComponent<Renderer>();
		if (renderer == null)
			renderer = gameObject.GetComponentInChildren<Renderer>();
		return renderer;
	}
}
