/*
 * Keeps the most recently awoken instance in a static field, with level-complete and finalize
 * flags.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour
{
	public static LevelManager instance;

	public bool levelComplete;

	public bool finalizeLevel;

	void Awake()
	{
		instance = this;
	}
}
