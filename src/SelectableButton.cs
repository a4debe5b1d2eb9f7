/*
 * Marks a RubberButton as selected by turning on selectedStateLayer: Start hides the layer, ZoomIn
 * shows it, and public methods switch it either way.
 */
using UnityEngine;

public class SelectableButton : RubberButton
{
	public Transform selectedStateLayer;

	
	// Use this for initialization
	public override void Awake () {
		base.Awake();
	}
	
	// Use this for initialization
	public override void Start () {
		base.Start();
		HideSelectedState();
	}
	
	/// <summary>
	/// Left empty so that pressing the button does not run the base mouse-down behaviour.
	/// </summary>
	public override void OnMouseDown () {
		return;
	}


	public override void ZoomIn() {
		ShowSelectedState();
	}

	public void ShowSelectedState()
	{
		selectedStateLayer.gameObject.SetActive(true);
	}

	public void HideSelectedState()
	{
		selectedStateLayer.gameObject.SetActive(false);
	}

}
