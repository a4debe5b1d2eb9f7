/*
 * A RubberButton that, once the base DoneZoomOut completes, deactivates the assigned dialog
 * GameObject through SetActiveRecursivelyForCRB.
 */
using UnityEngine;

public class CloseDialogButton : RubberButton
{
	public override void Start()
	{
		base.Start();
	}

	public override void HandleKeyDownFromNonTouch()
	{
		base.HandleKeyDownFromNonTouch();
	}

	public override void DoneZoomOut()
	{
		base.DoneZoomOut();
		this.dialog.SetActiveRecursivelyForCRB(false);
	}

	public GameObject dialog;
}
