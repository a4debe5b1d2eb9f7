/// <summary>
/// Holds one shared static flag, off until other code sets it.
/// </summary>
public static class AltSFXToggle
{
	public static bool noDisplayStuffInInspectorHolderForSwitchingSoundsUponRestartOnLose = false;
}
