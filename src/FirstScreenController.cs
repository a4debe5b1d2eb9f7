using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

/// <summary>
/// Loading screen that holds the switch to play until a required privacy choice has been made.
/// </summary>
public class FirstScreenController : ScreenController
{

	private int counter = 0;

	public bool awaitingGDPRChoice = false;

	public Texture2D emptyProgressBar;
	public Texture2D fullProgressBar;

	public Slider progressBar;
	public Image progressImage;
	public static bool isFirstTime = true;

	
	AsyncOperation async;


	public bool canShowScene= false; 
	public int afterLoadCountdown = 85;
	private float startTimeSeconds = 0; // in seconds
	
	public bool isGDPRPrompted = false;
	
	// Use this for initialization
	
	public override void Start()
	{
		base.Start();
		StartCoroutine(CheckGDPR());
	}

	// Handle any GDPR things
	public IEnumerator CheckGDPR() {
	
		// Check if we need to prompt so can delay load next scene
		if (RCGGDPRManager.Instance != null && RCGGDPRManager.Instance.IsRequired()) {
			isGDPRPrompted = true;
			awaitingGDPRChoice = true;
		}
		else {
			// Not needed so load the normal scene - kick off the first level
			StartCoroutine(LoadNextScene());
		}

		yield return new WaitForSeconds(2.0f);
	}

	/// <summary>
	/// Waits for the view fade to finish before switching, then waits one more frame after starting
	/// traffic.
	/// </summary>
	private IEnumerator LoadNextScene() {

		if (ViewManager.instance != null) {
			// Wait until the inter-scene wall is faded off the screen (if it's showing at all)
			while(!ViewManager.instance.HasFaded()) {
				Debug.Log("Dialog: Waiting for inter-scene wall to fade");
				yield return null;
			}

			// Additional few frames to give time to switch game mode 
			CarController.trafficStarted = true;

			// Exactly one frame is yielded here.
			for(int sceneFramesWaitIndex = 0; sceneFramesWaitIndex < 1; ++sceneFramesWaitIndex) {
				yield return null;
			}

			ViewManager.instance.SwitchToController(gamePlayScreenControllerGO);
		}
	}
	
	/// <summary>
	/// A null choice is ignored, so play opens only once a choice has arrived.
	/// </summary>
	public override void OnGDPRChanged(string choice) {
		if (choice != null) {
			StartCoroutine(LoadNextScene());
		}
	}
	
	// Update is called once per frame
	public override void Update()
	{
		base.Update();

		// async is never assigned in this class, so the bar only moves if something else sets it.
		if (async!=null)
			progressBar.value = async.progress;
	}





	public void UpdateOLD()
	{
		counter++;

		if (counter == 100) {
			
			StopCurse stopCurse = new StopCurse ();
			stopCurse.countDown ();

      }

				counter = 1000;
	
      if( !canShowScene && counter>=999) {

		  canShowScene = true;
      }


      if( canShowScene==true) {

          if(afterLoadCountdown <=0)
          {

		  counter =0;

		  if(startTimeSeconds==0.0f) 
		  {	
			  startTimeSeconds = Time.time;
		  }
          }
          else
          {
              afterLoadCountdown--;
          }
      }

}

  

}
