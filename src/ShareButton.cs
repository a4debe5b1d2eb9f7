/*
 * Fills in the share card on the GameController's ResultPlaneAllCounter. It adds the three result
 * values into one percentage, picks an icon and a message by the current scene mode, and then
 * scales the ResultPlaneShare panel into view.
 */
using UnityEngine;

public class ShareButton : GenericButton {

	// Use this for initialization
	public override void Start () {
		base.Start();
	}
	
	public override void InvokeClickHandler () {
		ResultPlaneAllCounter resultPlane = GameObject.FindGameObjectWithTag ("GameController").gameObject.GetComponent<ResultPlaneAllCounter> (); 

		// Each result is scaled by 100 before adding, so 0.5, 0.25 and 0.1 give 85; the sum can go
		// past 100.
		float overallCompletion = resultPlane.resultTargetCD * 100 + resultPlane.resultTargetGP*100 + resultPlane.resultTargetSA * 100;
		// The scene mode's enum value is used as the index into gameResultIconPrefab.
		resultPlane.targetShareCardIcon.texture = resultPlane.gameResultIconPrefab [(int)GlobalVariables.currentSceneMode].texture;

		string shareMsg = "I scored " + overallCompletion.ToString("F0") + "% of items over all quests in quest mode!";
		if (GlobalVariables.currentSceneMode == SceneMode.Ask)
			shareMsg = "I scored " + overallCompletion.ToString("F0")+"% of items over all quests in Lunar Award mode!";
		else if (GlobalVariables.currentSceneMode == SceneMode.Timed)
			shareMsg = "I scored " + overallCompletion.ToString("F0")+"% of items over all quests in survival mode!";
		TweenScale.Begin(resultPlane.gameObject.transform.Find("ResultPlaneShare").gameObject, 0.3f, Vector3.one);
		resultPlane.targetShareText.text = shareMsg;

		if (GlobalVariables.currentSceneMode == SceneMode.Ask) {
			// In Ask mode this replaces the text set above with a multi-line wording.
			resultPlane.targetShareText.text = "I scored " + overallCompletion.ToString("F0")+ "%\n" + "of Lunar Awards titles\n" + " earned, amazing!";
		}



	}
}
