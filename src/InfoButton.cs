/*
 * Overrides the RubberButton hooks so this button only rescales, to 0.023 zoomed in and 0.02
 * zoomed out; other hooks do nothing.
 */
using UnityEngine;

public class InfoButton : RubberButton
{
	public override void Start()
	{
	}

	public override void Awake()
	{
	}

	public override void ZoomIn()
	{
		base.transform.localScale = new Vector2(0.023f, 0.023f);
	}

	public override void ZoomOut()
	{
		base.transform.localScale = new Vector2(0.02f, 0.02f);
	}

	public override void OnMouseDown()
	{
	}

	public override void OnMouseUp()
	{
	}

	public override void DoneZoomOut()
	{
	}
}
