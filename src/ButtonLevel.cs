/*
 * Level button component holding its page, level number, two text labels and sprites for passed,
 * current and locked states.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonLevel : MonoBehaviour
{
  private int page;
  private int levelNumber;

  public Text levelText;
  public Text infoText;

  public Sprite pass;
  public Sprite current;
  public Sprite locked;

  private void Start() { }

  public void OnClick() { }
}
