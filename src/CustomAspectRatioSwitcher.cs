/*
 * Keeps aspect-ratio thresholds with a scaling factor for each mode, the last screen size, the
 * current ratio and mode name, and listener GameObjects; Awake, FindCanvas, Update and Recalc have
 * empty bodies. Listeners added in code go into a static list shared by every instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class CustomAspectRatioSwitcher : MonoBehaviour
{
	public void Awake()
	{
	}

	public void FindCanvas()
	{
	}

	public void Update()
	{
	}

	public void Recalc()
	{
	}

	public int lastScreenWidth;

	public int lastScreenHeight;

	public float wideScaling = 1f;

	public float veryWideScaling = 1f;

	public float tallScaling;

	public float veryTallScaling;

	public float squareishScaling = 0.5f;

	public float wideAspectRatio = 1.333333f;

	public float veryWideAspectRatio = 1.6f;

	public float tallAspectRatio = 0.9375f;

	public float veryTallAspectRatio = 0.75f;

	public float currentAspectRatio;

	public string currentScalingMode;

	public Canvas myCanvas;

	public GameObject[] listeners;

	public int countdownSinceChange;

	/// <summary>
	/// Listeners registered in code, next to the GameObjects of the listeners field.
	/// </summary>
	public static List<ICustomAspectRatioSwitcherListener> registeredListeners = new List<ICustomAspectRatioSwitcherListener>();

	public static void AddListener(ICustomAspectRatioSwitcherListener listener)
	{
		// A listener already in the list is skipped, so registering it again still leaves one
		// entry.
		if (!registeredListeners.Contains(listener))
			registeredListeners.Add(listener);
	}
}
