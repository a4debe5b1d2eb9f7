/*
 * Static accessors for level progress: the current level, an unlock level per world, a moved-level
 * value and a star count per level.
 */
using UnityEngine;

public class LevelController
{
  public static int GetCurrentLevel() { return 0; }

  public static void SetCurrentLevel(int level) { }

  public static int GetUnlockLevel(int world) { return 0; }

  public static void SetUnlockLevel(int world, int level) { }

  public static int GetMovedLevel() { return 0; }

  public static void SetMovedLevel(int value) { }

  /// <summary>
  /// When callers omit defaultStar, it is 0.
  /// </summary>
  public static int GetNumStar(int level, int defaultStar = 0) { return 0; }

  public static void SetNumStar(int level, int value) { }
}
