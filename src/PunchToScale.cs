/*
 * Plays a two-stage scale punch on its object. StartPunching tweens linearly from fromScale to the
 * object's current scale. ScaleFirst then sets the scale to fromScale times punchRatio and eases
 * it back to fromScale on an elastic curve. ScaleSecond finally sets fromScale exactly.
 */
using System.Collections;
using UnityEngine;

public class PunchToScale : MonoBehaviour
{
	public Vector3 originalScale;

	public float punchRatio;

	public float punchTimeInSecond;

	public float restoringTimeInSecond;

	private void Awake()
	{
		this.originalScale = base.transform.localScale;
	}

	public void StartPunching(Vector3 fromScale)
	{
		this.originalScale = fromScale;
		// The oncomplete strings must match the method names ScaleFirst and ScaleSecond, because
		// iTween finds them by name.
		iTween.ScaleFrom(base.gameObject, new Hashtable
		{
			{
				"scale",
				fromScale
			},
			{
				"time",
				this.punchTimeInSecond
			},
			{
				"easetype",
				"linear"
			},
			{
				"oncomplete",
				"ScaleFirst"
			},
			{
				"oncompletetarget",
				base.gameObject
			}
		});
	}

	private void ScaleFirst()
	{
		iTween.ScaleTo(base.gameObject, new Hashtable
		{
			{
				"scale",
				this.originalScale
			},
			{
				"time",
				this.restoringTimeInSecond
			},
			{
				"easetype",
				"easeOutElastic"
			},
			{
				"oncomplete",
				"ScaleSecond"
			},
			{
				"oncompletetarget",
				base.gameObject
			}
		});
		// Example: with originalScale (1,1,1) and punchRatio 1.2, the object is set to
		// (1.2,1.2,1.2) right after the restoring tween is started.
		base.transform.localScale = this.originalScale * this.punchRatio;
	}

	public void ScaleSecond()
	{
		base.transform.localScale = this.originalScale;
	}
}
