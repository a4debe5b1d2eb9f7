/*
 * Unity component with a public speed vector, a public step count and a current step index.
 */
using UnityEngine;

public class RotateSomeSteps : MonoBehaviour
{
	private void Awake()
	{
	}

	private void FixedUpdate()
	{
	}

	public Vector3 speed;

	public int numOfSteps;

	public int currentStepNumber;
}
