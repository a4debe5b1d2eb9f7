/*
 * Unity component with a public speed vector and bounds object; Unity calls Awake, then Start,
 * then FixedUpdate on each physics step.
 */
using UnityEngine;

public class MoveInsideBounds : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void FixedUpdate()
	{
	}

	public Vector3 speed;

	private float minX;

	private float maxX;

	private float minY;

	private float maxY;

	private Bounds rendererBounds;

	public GameObject bounds;

	private BoxCollider2D boundsCollider;
}
