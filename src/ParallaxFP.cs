/*
 * Unity component with a public speed vector and bounds object, private limits, two BoxCollider2D
 * references, an int offset multiplier and a queue of GameObjects.
 */
using System.Collections.Generic;
using UnityEngine;

public class ParallaxFP : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	private void PlaceQueue()
	{
	}

	private void CalculateBounds()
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

	public GameObject gameBounds;

	private int offsetMultiplier;

	private BoxCollider2D gameBoundsCollider;

	private BoxCollider2D myCollider;

	/// <summary>
	/// A Queue hands back its GameObjects in first-in, first-out order.
	/// </summary>
	private Queue<GameObject> bgrQueue;
}
