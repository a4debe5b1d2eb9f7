using UnityEngine;
using System.Collections;

public class ToggleButton : GenericButton {
	public bool isOn;
	public GameObject onState;
	public GameObject offState;

	public bool IsOn() {
		return isOn;
	}

	public void Toggle() {
		if (IsOn())
			SetIsOn(false);
		else
			SetIsOn(true);
	}

	public void Broadcast(string message) {
		// Inactive objects cannot run coroutines, so they toggle right away and send no message.
		if (gameObject.activeInHierarchy)
			StartCoroutine(BroadcastHelper(message));
		else
			Toggle();
	}

	IEnumerator BroadcastHelper(string message) {
		// Waits for the end of the frame, then toggles and sends the new state, so receivers get
		// the value after the toggle.
		yield return new WaitForEndOfFrame();
		Toggle();
		gameObject.SendMessage(message, IsOn());
	}

	public virtual void SetIsOn(bool isOn) {
		this.isOn = isOn;
		onState.SetActive(isOn);
		offState.SetActive(!isOn);
	}

	public override void Awake() {
		base.Awake();
	}

	// Use this for initialization
	public override void Start () {
		base.Start();
	}

	/// <summary>
	/// Toggles before the base release handling, so the click handler sees the new state.
	/// </summary>
	public override void OnMouseUp () {
		if (!clickable)
			return;
		Toggle();
		base.OnMouseUp();
	}

	public override void HandleKeyDownFromNonTouch () {
		
		// Nothing to do here: OnMouseDown does exactly what we want and is called prior
		// to this function anyway.
	}
}
