/*
 * Unity component with a public speed vector and camera, private float limits and two corner
 * vectors; Unity calls Awake, then Start, then FixedUpdate on each physics step.
 */
using UnityEngine;

public class MoveInsideScreen : MonoBehaviour
{
	private void Awake()
	{
	}

	private void Start()
	{
	}

	public void OnCollisionEnter(Collision c)
	{
	}

	/// <summary>
	/// Takes a 3D Collider, so Unity raises it only for 3D trigger contacts, not 2D ones.
	/// </summary>
	public void OnTriggerEnter(Collider c)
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

	private Vector3 TopLeftScreenBound;

	private Vector3 BottomRightScreenBound;

	public Camera gameCamera;
}
