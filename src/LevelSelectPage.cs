/*
 * Holds a ButtonLevel prefab and a populated flag. CreateButton takes a level number, best score
 * and best time.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectPage : MonoBehaviour
{
  public ButtonLevel buttonLevelPrefab;
  public bool isPopulated = false;

  public void Awake() { }

  public ButtonLevel CreateButton(int levelNumber, int bestScore, float bestTime)
  {
    return null;
  }
}
