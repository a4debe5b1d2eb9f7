/*
 * Base MonoBehaviour holding a scene name and overridable Unity lifecycle and pause hooks.
 */
using UnityEngine;

public class BaseController : MonoBehaviour
{
  public string sceneName;

  protected int numofEnterScene = 0;

  protected virtual void Awake() { }

  protected virtual void Start() { }

  public virtual void OnApplicationPause(bool pause)
  {
  }
}
