/*
 * Shows the screen after a win. On start it destroys the object named FlightInProgress, and after
 * the base handling it disables any button clicked on it.
 */
using UnityEngine;

public class GameWonScreenController : ScreenController
{
    public AudioClip winGameSound;
    public AudioClip winGameSound2;

    int counter = 0;

    TextMesh countdownTextMesh;

	// Use this for initialization
    public override void Start()
    {
		base.Start();

		Destroy(GameObject.Find("FlightInProgress"));
    }

	// Update is called once per frame
	 void Update()
    { 
         
	}


    void OnGUI()
    {
        
    }

	public override void HandleButtonClick(GenericButton button) {
		base.HandleButtonClick(button);
		Debug.Log("Trace, GameWonController.HandleButtonClicked buttonName = " + button.name);

		
		if (button != null) {

			button.enabled = false;
		}
	}
}
