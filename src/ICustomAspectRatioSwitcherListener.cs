/// <summary>
/// Implementers receive the resize callback with the sending CustomAspectRatioSwitcher passed in.
/// </summary>
public interface ICustomAspectRatioSwitcherListener
{
    void OnCustomAspectRatioSwitcherResizeEvent(CustomAspectRatioSwitcher sender);
}
