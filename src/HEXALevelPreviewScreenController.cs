/*
 * Subclasses ScreenController with empty lifecycle, focus, pause and show/hide overrides. It holds
 * label and level prefab references for assignment in the Inspector.
 */
using UnityEngine;

public class HEXALevelPreviewScreenController : ScreenController
{
	public override void Start()
	{
	}

	public GameObject CreateLabel(string mainText, string subText)
	{
		// Returns null for any mainText and subText, so a caller never receives a label object.
		return null;
	}

	public override void OnApplicationFocus(bool focusStatus)
	{
	}

	public override void OnApplicationPause(bool pauseStatus)
	{
	}

	public override void Awake()
	{
	}

	public override void AdjustPositions()
	{
	}

	public override void Hide()
	{
	}

	public void OnEnable()
	{
	}

	public override void Show()
	{
	}

	public void SaveYPosition()
	{
	}

	public GameObject labelPrefab;

	public GameObject levelPrefab;

	private int numberOfTimesShown;
}
