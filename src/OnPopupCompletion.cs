/// <summary>
/// Callback that receives the FPPopup that has completed.
/// </summary>
public delegate void OnPopupCompletion(FPPopup popup);
