/*
 * Plays a popup that stops itself. Play starts an iTween timer on its own object, and after
 * durationIsSeconds the timer calls OnDurationCompleted, which stops the popup.
 */
using System.Collections;

public class FPTimedPopup : FPPopup
{
	public float durationIsSeconds;

	public override void Awake()
	{
		base.Awake();
	}

	public override void Play()
	{
		base.Play();
		iTween.Timer(base.gameObject, new Hashtable
		{
			{
				"time",
				this.durationIsSeconds
			},
			{
				"oncomplete",
				"OnDurationCompleted"
			},
			{
				"oncompletetarget",
				base.gameObject
			}
		});
	}

	public void OnDurationCompleted()
	{
		base.Stop();
	}
}
