using UnityEngine;

public class PopupSet
{
    /// <summary>
    /// Both parameters are untyped objects. Whoever reads them must cast them back.
    /// </summary>
    public object parameter;
    public object parameter2;
    public FPPopup popup;
    public bool isStarted;
    public bool isFinished;
}
