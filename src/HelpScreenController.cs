using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class HelpScreenController : ScreenController
{
	public GameObject thanksDialog;
	// Use this for initialization
	public override void Start()
    {
         base.Start();
    }



	// Update is called once per frame
	 void Update()
    {
	}


	/// <summary>
	/// Only logs the click; button.name is read before the null check, so a null button throws
	/// first.
	/// </summary>
	public override void HandleButtonClick(GenericButton button) {
		base.HandleButtonClick(button);
		Debug.Log("Trace, HelpScreenController.HandleButtonClicked buttonName = " + button.name);
		if (button != null) {
			// Prepare so have better understanding of what we clicked
			string buttonName = button.name;
			Debug.LogWarning ("UI: Button click " + buttonName);


		}
	}
}
