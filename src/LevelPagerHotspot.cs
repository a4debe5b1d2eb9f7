/*
 * Takes pointer enter, exit, down and up events from the Unity EventSystem on its GameObject, and
 * references the LevelPager it belongs to.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class LevelPagerHotspot : MonoBehaviour, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
  public LevelPager levelPagerScript;

  public void OnPointerEnter(PointerEventData pointerEventData) { }

  public void OnPointerExit(PointerEventData pointerEventData) { }

  public void OnPointerDown(PointerEventData data) { }

  public void OnPointerUp(PointerEventData data) { }
}
