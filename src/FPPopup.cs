using UnityEngine;

/// <summary>
/// Every lifecycle method is virtual so that subclasses such as FPParticlePopup can override it.
/// </summary>
public class FPPopup : MonoBehaviour
{
    public virtual void PlaySound()
    {
    }

    public virtual void Hide()
    {
    }

    public virtual void Show()
    {
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Play()
    {
    }

    public virtual void DispatchCompleteEvent()
    {
    }

    public virtual void Stop()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Destroy()
    {
    }

    public AudioClip sound;

    public FPPopup.FPPopupCompletedCallback onPopupCompletedCallback;

    public bool isCompleted;

    /// <summary>
    /// These are two untyped slots, so callers must cast the values they read back.
    /// </summary>
    public object parameter;

    public object parameter2;

    /// <summary>
    /// The callback receives the popup itself, so one handler can serve several popups.
    /// </summary>
    public delegate void FPPopupCompletedCallback(FPPopup go);
}
