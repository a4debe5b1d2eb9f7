using UnityEngine;

public class PopupSet
{
    /// <summary>
    /// Both parameters are untyped objects. Whoever reads them must cast them back.
    /// </summary>
    public object param;
    public object parameter2;
    public FPPopup popup;
    public bool isStarted;
    public bool isFinished;
    public bool autoDelete;
    public PopupSet nextPopupSet;

    public void ClearCallbacks()
    {
        if (popup != null)
        {
            popup.onPopupCompletedCallback = null;
        }
    }

    /// <summary>
    /// Stops the popup if it is still showing.
    /// </summary>
    public void StopPopup()
    {
        if (popup != null && !popup.isCompleted)
        {
            popup.Stop();
        }
    }

    public void Completed()
    {
        isFinished = true;
        if (autoDelete)
        {
            CleanUp();
        }
    }

    /// <summary>
    /// An auto-deleted popup is destroyed once its set is done with it.
    /// </summary>
    public void CleanUp()
    {
        if (autoDelete && popup != null)
        {
            Object.Destroy(popup.gameObject);
        }
        popup = null;
    }
}
