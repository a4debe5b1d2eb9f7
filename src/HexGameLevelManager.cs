/*
 * Static accessors for level progress, kept per stage and level number: last played, unlock and
 * newly-unlocked state, high scores, best times, win and loss counts, and how often the app was
 * opened. In this class every getter returns false, 0, 0f or null, and every setter has an empty
 * body, so nothing written through it is read back.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HexGameLevelManager : LevelManager {
	/// <summary>
	/// Reports false, so this class never marks a game as the first one.
	/// </summary>
	public static bool IsFirstGame()
    {
		return false;
	}

	public static void SetIsFirstGameToFalse()
    {
	}

	public static void SetLastPlayed(string category, int levelNumber)
    {
	}

	public static string GetLastPlayedCategoryName()
    {
		return null;
	}

	public static int GetLastPlayedLevelNumber()
    {
		return 0;
	}

	public static void SetLastLevelNumberPlayed(string stage, int levelNumber)
    {
	}

	public static int GetLastLevelNumberPlayed(string stage)
    {
		return 0;
	}

	/// <summary>
	/// Returns false for every stage and level number, level 1 included.
	/// </summary>
	public static bool IsUnlocked(string stage, int levelNumber)
    {
		return false;
	}

	public static void SetUnlocked(string stage, int levelNumber)
    {
	}

	public static void UnlockNextLevelAsNew(string stage, int currentLevelNumber)
    {
	}

	public static bool IsNewlyUnlocked(string stage, int levelNumber)
    {
		return false;
	}

	public static void SetNewlyUnlocked(string stage, int levelNumber, bool valueToPut)
    {
	}

	/// <summary>
	/// Reports no score as a high score, whatever its value.
	/// </summary>
	public static bool IsHighScore(string stage, int levelNumber, int score)
    {
		return false;
	}

	public static void SetHighScore(string stage, int levelNumber, int score)
    {
	}

	public static int GetHighScore(string stage, int levelNumber)
    {
		return 0;
	}

	public static void SetBestTimeInSeconds(string stage, int levelNumber, float timeInSeconds)
    {
	}

	public static float GetBestTimeInSeconds(string stage, int levelNumber)
    {
		return 0f;
	}

	/// <summary>
	/// Per-level win count, kept apart from the per-stage total that GetNumberOfTotalWins reads.
	/// </summary>
	public static void IncrementNumberOfWins(string stage, int levelNumber)
    {
	}

	public static int GetNumberOfTotalWins(string stage)
    {
		return 0;
	}

	public static void SetNumberOfTotalWins(string stage, int value)
    {
	}

	public static void AddNumberOfTotalWins(string stage)
    {
	}

	public static int GetNumberOfWins(string stage, int levelNumber)
    {
		return 0;
	}

	public static void IncrementNumberOfLoses(string stage, int levelNumber)
    {
	}

	public static int GetNumberOfLoses(string stage, int levelNumber)
    {
		return 0;
	}

	/// <summary>
	/// App-open counter: Add, Get and Set keep no value here, so Get gives 0 after any number of
	/// Add or Set calls.
	/// </summary>
	public static void AddNumberOfTimesAppOpened()
    {
	}

	public static int GetNumberOfTimesAppOpened()
    {
		return 0;
	}

	public static void SetNumberOfTimesAppOpened(int val)
    {
	}

	/// <summary>
	/// Like IsHighScore, this reports no time as a best time.
	/// </summary>
	public static bool IsBestTimeInSeconds(string stage, int levelNumber, float timeInSeconds)
    {
		return false;
	}
}
