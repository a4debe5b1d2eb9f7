/*
 * Declares tile grid size, frame rate and a protected frame index for a tiled texture animation.
 */
using UnityEngine;

public class AnimateTiledTexture : MonoBehaviour
{
	public int columns;

	public int rows;

	public float framesPerSecond;

	protected int index;
}
