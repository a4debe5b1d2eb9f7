using UnityEngine;



public class TimeCountingText : CountingText {
	public float timeTargetValue;
	public float timeCurrentValue;
	public float timeInitialValue;
	private string timeString;

	// Use this for initialization
	public override void Start () {
		base.Start();
	}
	
	public void StartCountingTime(float initial, float target, float timeInSeconds, string suffix, string prefix) {
		timeTargetValue = target;
		timeCurrentValue = initial;
		timeInitialValue = initial;
		
		this.suffix = suffix;
		this.prefix = prefix;

		// A target of 0 shows a zeroed clock. Otherwise the clock counts from initial to target
		// over timeInSeconds, and prefix is not used here.
		if (target == 0)
			this.tweenContent.text = "00:00:00" + suffix;
		else {
			this.countingTimeInSeconds = timeInSeconds;
			this.currentValue = (int)initial;
			this.CountTo((int)target);
		}
	}
	
	protected override void onTweenCompleteCallBack () {
		GameObject targetShareIconNoneGO = GameObject.Find("TargetShareIconNone");
		// Target share icon is not shown if player is not qualified.
		if (targetShareIconNoneGO != null) {
			GameObject targetShareIconGO = targetShareIconNoneGO.transform.parent.Find("TargetShareIcon").gameObject;
			
			// TargetShareIcon stays inactive until here and GameObject.Find only sees active
			// objects, so it is looked up beside TargetShareIconNone.
			GenericButton buttonScript = targetShareIconGO.GetComponent<GenericButton>();
			targetShareIconNoneGO.SetActive(false);
			targetShareIconGO.SetActive(true);
			StartCoroutine(buttonScript.ZoomInButton(0.15f, 0.7f));
			
		}
	}
	
	protected void onTweenFloatUpdateCallBack(float newValue) {
		int newInt = (int) newValue;
		// Values under 1 are truncated to 0 and ignored, so the clock never shows zero once
		// counting has begun.
		if (newInt == 0) {
			// Nothing changes when 0.
			return;
		}

		int deltaInt = newInt - (int)timeCurrentValue;
		
		// Text updates only when the whole-number value changes, which skips fractional tween
		// steps.
		if (deltaInt == 0) {
			return;
		}
		
		timeCurrentValue = newInt;
		
		if (newInt == 0) {
			this.tweenContent.text = "00:00:00" + suffix;
		}
		else {
			timeString = this.time.TimeCountTo(timeInitialValue, timeCurrentValue, 0.5f);
			this.tweenContent.text = timeString + suffix;
		}
	}
}
