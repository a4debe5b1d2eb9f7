/*
 * Level-select controller with a world label and a snapping scroll view.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class SelectLevelController : BaseController
{
  public Text worldText;
  public SnapScrollRect scroll;

  protected override void Start() { }
}
