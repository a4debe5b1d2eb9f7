/*
 * Tutorial dialog with two named pages that opens when the player enters its trigger or on a first
 * mouse release, and closes on a later click or release. timeWhenShown guards both directions:
 * opening needs 1.5 s since the last hide or Awake, and closing through Update needs 0.05 s since
 * opening. mouseClickCount grows only in OnMouseUp, and once it is nonzero Update no longer opens
 * the dialog on its own.
 */
using System.Collections;
using UnityEngine;

public class TutorialDialogsController : GenericDialogController
{
  private ArrayList pages;
  private float timeWhenShown;
  private int mouseClickCount;
  private GameObject optionsDialog;
  public string sectionName;

  public override void Awake()
  {
    this.pages = new ArrayList();
    this.pages.Add("Tutorial 1");
    this.pages.Add("Tutorial 2");
    // The 1.5 s click guard counts from Awake and later from each click that opens it and each
    // Hide.
    this.timeWhenShown = Time.time;
    this.mouseClickCount = 0;
  }

  public override void Start()
  {
    this.optionsDialog = GameObject.Find("OPTIONS_DIALOG");
    // The dialog starts hidden, without adjusting its position.
    this.Show(false, false);
    this.tag = " Tutorial ";
  }

  public void OnMouseUp()
  {
    // Ignores clicks within 1.5 s of the last open or hide, and clicks while hidden.
    if ((double) Time.time <= (double) this.timeWhenShown + 1.5 || !this.isShowing)
      return;
    Watcher.Get().Watch(WatcherStat.TutorialDialog, this.isShowing, WatcherAction.Click);
    int clickCount = this.mouseClickCount + 1;
    this.mouseClickCount = clickCount;
    // The count is at least 1 after the increment, so each accepted click hides the dialog.
    if ((uint) clickCount > 0U)
      this.Hide();
  }

  public void OnTriggerEnter(Collider other)
  {
    if (!other.gameObject.CompareTag("Player") || this.isShowing)
      return;
    UserInfomation.Get().objSound.PlayOneShot(AudioManager.Get().GetSound(SoundKey.TutorialPanelOpen), 1f);
    this.Show(true);
  }

  public void Show(bool shouldShow, bool shouldAdjustPosition, string pageName)
  {
    if (shouldShow)
    {
      // An empty or unknown page name falls back to the first page.
      int index = pageName.Length <= 0 || !this.pages.Contains(pageName) ? 0 : this.pages.IndexOf(pageName);
      // All pages are deactivated before the chosen one is activated, so only that page shows.
      foreach (string page in this.pages)
      {
        Transform pageTransform = this.transform.Find(page);
        if (pageTransform != null)
          pageTransform.gameObject.SetActive(false);
      }
      Transform shownPage = this.transform.Find((string) this.pages[index]);
      if (shownPage != null)
        shownPage.gameObject.SetActive(true);
    }
    this.Show(shouldShow, shouldAdjustPosition);
  }

  public override void HandleButtonPreClick(GenericButton button)
  {
  }

  public override void Update()
  {
    // Nothing opens or closes while the screen is paused or ignores input.
    if (this.gameObject.GetComponent<ScreenController>().isPaused || !this.gameObject.GetComponent<ScreenController>().canInputFromUser)
      return;
    if (!this.isShowing && this.mouseClickCount == 0 && Input.GetMouseButtonUp(0) && (GenericButton.CanClick(this.gameObject) && (double) Time.time >= (double) this.timeWhenShown + 1.5))
    {
      this.Show(true);
      // Resetting the timer here makes the close check below fail in this same frame, so the
      // release that opened the dialog does not also close it.
      this.timeWhenShown = Time.time;
    }
    // Closes on a release, or while the button is held once a click has been counted.
    if (this.isShowing && (Input.GetMouseButtonUp(0) || this.mouseClickCount == 1 && Input.GetKey(KeyCode.Mouse0)) && ((double) Time.time >= (double) this.timeWhenShown + 0.05 && GenericButton.CanClick(this.gameObject)))
    {
      Watcher.Get().Watch(WatcherStat.TutorialDialog, this.isShowing, WatcherAction.Click);
      this.Hide();
    }
    base.Update();
  }

  public void Hide()
  {
    UserInfomation.Get().objSound.PlayOneShot(AudioManager.Get().GetSound(SoundKey.TutorialPanelClose), 1f);
    // Calls the base Show directly and restarts the timer, so the dialog cannot reopen for 1.5 s.
    base.Show(false);
    this.timeWhenShown = Time.time;
  }

  public override void HandleButtonClick(GenericButton button)
  {
  }
}
