/*
 * Keeps the GameController's isSoundEnabled flag in step with this toggle, both when the component
 * is enabled and whenever SetIsOn runs. OnSoundOnBroadcast pushes a broadcast value to every
 * SoundToggleButton on the same GameObject. Separate methods stop or mute the sound controller's
 * audio sources.
 */
using UnityEngine;

public class SoundToggleButton : ToggleButton
{

	// Use this for initialization
	public override void Start ()
	{
		base.Start();
	}



	public void OnSoundOnBroadcast(bool isOn) {
		// GetComponents looks only at this GameObject, not at its children.
		SoundToggleButton[] soundToggleButtons = gameObject.GetComponents<SoundToggleButton>();
		foreach (SoundToggleButton soundToggleButton in soundToggleButtons) {
			soundToggleButton.SetIsOn(isOn);
		}
	}

	public override void Awake() {
		base.Awake();
	}
	
	public void OnSoundOff() {
		GlobalVariables.soundController.audioSource.Stop();
		GlobalVariables.soundController.audio2Source.Stop();
	}
	
	private void OnEnable() {
		if (isOn)
			GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().isSoundEnabled = true;
		else
			GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().isSoundEnabled = false;
	}

	/// <summary>
	/// Replaces the base version so that the GameController flag changes together with the visible
	/// on and off states.
	/// </summary>
	public override void SetIsOn(bool isOn) {
		this.isOn = isOn;
		onState.SetActive(isOn);
		offState.SetActive(!isOn);
		
		if (isOn) {
			GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().isSoundEnabled = true;
		}
		else {
			GameObject.FindGameObjectWithTag("GameController").GetComponent<GameController>().isSoundEnabled = false;
		}
	}

	/* Sets the audio sources to mute or not mute.
	 */
	public void TurnOnSound(bool shouldTurnOn) {
		Debug.Log("Sound went on with> " + shouldTurnOn);
		// The argument is inverted for mute, so passing false mutes all three sources.
		GlobalVariables.soundController.audioSource.mute = !shouldTurnOn;
		GlobalVariables.soundController.audio2Source.mute = !shouldTurnOn;
		GlobalVariables.soundController.audio3Source.mute = !shouldTurnOn;
	}
}
