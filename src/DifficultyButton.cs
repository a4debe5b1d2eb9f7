/*
 * A GenericButton that holds a difficultyLevel; UpdateWinRate has an empty body.
 */
using UnityEngine;

public class DifficultyButton : GenericButton
{
	public virtual void Start()
	{
		base.Start();
	}

	public void UpdateWinRate()
	{
	}

	public int difficultyLevel;
}
