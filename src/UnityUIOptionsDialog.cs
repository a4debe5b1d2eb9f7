/*
 * Quit confirmation dialog whose visibility is driven only through the animator's "isOpen" flag.
 * Awake wires the child Yes button to quit the application and the No button to clear that flag,
 * and each enable opens the dialog.
 */
using UnityEngine;
using UnityEngine.UI;

[DisallowMultipleComponent]
public class UnityUIOptionsDialog : MonoBehaviour
{
  public Animator dialogAnimator;

  private void Awake()
  {
    this.transform.Find("YesButton").GetComponent<Button>().onClick.AddListener(
    () => UnityEngine.Application.Quit());
    this.transform.Find("NoButton").GetComponent<Button>().onClick.AddListener(
    () => this.dialogAnimator.SetBool("isOpen", false));
  }

  public void SetTitleText(string message)
  {
    // Looks the child up by name on each call, so it must be named exactly "TitleText" and carry a
    // Text component.
    this.transform.Find("TitleText").GetComponent<Text>().text = message;
  }

  public void SetText(string message)
  {
    this.transform.Find("QuestionText").GetComponent<Text>().text = message;
  }

  private void OnEnable()
  {
    this.Show();
  }

  public void Show()
  {
    this.dialogAnimator.SetBool("isOpen", true);
  }

  public void Hide()
  {
    this.dialogAnimator.SetBool("isOpen", false);
  }
}
