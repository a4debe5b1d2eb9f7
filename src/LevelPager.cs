/*
 * Page indicator that raises levelPagerPointerDownEvent with itself and its page number. It can be
 * set to a current or not-current look. The look can use the tint colors and sprites, or the
 * separate current and non-current images.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LevelPager : MonoBehaviour
{
  public int pageNumber;
  public Image targetImage;

  public event LevelPagerEvent levelPagerPointerDownEvent;

  /// <summary>
  /// Subscribers get both the pager and its page number, so one handler can serve many pagers.
  /// </summary>
  public delegate void LevelPagerEvent(LevelPager levelPager, int pageNumber);

  public Color currentPageTintColor;
  public Color notCurrentPageTintColor;
  public Sprite currentPageSprite;
  public Sprite notCurrentPageSprite;

  public Canvas canvasOnImage;
  public Image currentPageImage;
  public Image nonCurrentPageImage;
  public bool USE_SEPARATE_CURRENT_PAGE_IMAGE;

  public void HandlePointerTouch() { }

  public void SetAsCurrentPage() { }

  public void SetAsNotCurrentPage() { }

  public void FirePointerDownEvent() { }

  /// <summary>
  /// This class implements no EventSystem interface, so the EventSystem does not call this method;
  /// other code must call it.
  /// </summary>
  public void OnPointerUp(PointerEventData data) { }
}
