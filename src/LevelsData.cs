/*
 * Holds a list of level data and a list of level names.
 */
using System.Collections.Generic;
using UnityEngine;

public class LevelsData : MonoBehaviour
{
	public void CheckForDuplicates()
    {
	}

	public void FillLevelNames()
	{
	}

	public List<LevelData> levelsData;

	public List<string> levelNamesData;
}
