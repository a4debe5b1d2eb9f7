/*
 * Implements the resize callback of ICustomAspectRatioSwitcherListener with an empty body, so
 * notifications do nothing.
 */
using UnityEngine;

public class CustomAspectRatioSwitcherListener : ICustomAspectRatioSwitcherListener
{
	public void OnCustomAspectRatioSwitcherResizeEvent(CustomAspectRatioSwitcher sender)
	{
	}
}
