/*
 * A timed popup that writes params2, cast to string, into a text field, which stays empty when
 * params2 is null.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPTimedTextPopup : FPTimedPopup
{
	public Text textField;

	public override void Awake()
	{
		base.Awake();
	}

	public override void Play()
	{
		base.Play();
		this.textField.text = string.Empty;
		if (base.params2 != null)
		{
			this.textField.text = (string)base.params2;
		}
	}
}
