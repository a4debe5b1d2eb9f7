/*
 * Base popup that shows itself and plays its clip on Play, then hides itself and notifies its
 * completion callback on Stop. isCompleted records which of the two ran last.
 */
using UnityEngine;

public class FPPopup : MonoBehaviour
{
    public virtual void PlaySound()
    {
        AudioController.my.PlaySound(sound, 1f);
    }

    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }

    public virtual void Show()
    {
        gameObject.SetActive(true);
    }

    public virtual void Awake()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Play()
    {
        isCompleted = false;
        Show();
        PlaySound();
    }

    public virtual void DispatchCompleteEvent()
    {
        isCompleted = true;
        if (onPopupCompletedCallback != null)
        {
            onPopupCompletedCallback(this);
        }
    }

    public virtual void Stop()
    {
        Hide();
        DispatchCompleteEvent();
    }

    public void AddCallback(OnPopupCompletion callback)
    {
        // Removing before adding stops one delegate from being registered twice, so calling
        // AddCallback repeatedly with the same handler still invokes it once per completion.
        onPopupCompletedCallback -= callback;
        onPopupCompletedCallback += callback;
    }

    public virtual void Update()
    {
    }

    public virtual void Destroy()
    {
    }

    public AudioClip sound;

    public OnPopupCompletion onPopupCompletedCallback;

    public bool isCompleted;

    public object parameter;

    public object params2;
}
