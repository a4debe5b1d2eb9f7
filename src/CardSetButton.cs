/*
 * A RubberButton whose only added behavior is in DoneZoomOut, which stops a locked button from
 * acting on mouse-up; its key, mouse-down and selection methods have empty bodies.
 */
using System.Collections.Generic;
using UnityEngine;

public class CardSetButton : RubberButton
{
	public override void Start()
	{
		base.Start();
	}

	public override void HandleKeyDownFromNonTouch()
	{
	}

	public override void OnMouseDown()
	{
	}

	public void Select()
	{
	}

	public void Unselect()
	{
	}

	public override void DoneZoomOut()
	{
		base.DoneZoomOut();
		// The flag is cleared only when the button is locked; nothing here sets it back to true.
		if (this.isLocked)
		{
			this.handleOnMouseUpAsButton = false;
		}
	}

	public GameObject selectedStateLayer;

	public bool isLocked;

	public int clickCount;

	private List<GameObject> starsArrayList = new List<GameObject>();

	private List<GameObject> starsOffArrayList = new List<GameObject>();

	public static GameObject cantPlayLevelDialog;
}
