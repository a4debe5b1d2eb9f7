using System.Collections;
using UnityEngine;

/// <summary>
/// Grows toward targetScale, then ends by snapping back to originalScale.
/// </summary>
public class PulsationScript : MonoBehaviour
{
	public float speed;

	public float delayTime;

	private Vector3 originalScale;

	public Vector3 targetScale;

	private Transform myTransform;

	private void Start()
	{
		this.myTransform = base.GetComponent<Transform>();
		this.originalScale = this.myTransform.localScale;
		base.Invoke("BlockWait", this.delayTime);
	}

	private IEnumerator BlockWait()
	{
		base.StartCoroutine(this.Pulsate(this.speed));
		yield return null;
		yield break;
	}

	private IEnumerator Pulsate(float frequency)
	{
		bool isGrowing = true;
		while (true)
		{
			// The Lerp factor depends on frame time. At 60 fps with speed 5, t is about 0.083 per
			// frame. Above 1 it clamps and the scale jumps straight to the target.
			// Lerp only nears its end, so each phase ends within 0.01 of it.
			this.myTransform.localScale = Vector3.Lerp(this.myTransform.localScale, isGrowing ? this.targetScale : this.originalScale, Time.deltaTime * frequency);
			if (isGrowing)
			{
				// Only x and y are compared, and z is ignored.
				if (this.myTransform.localScale.x >= this.targetScale.x - 0.01f && this.myTransform.localScale.y >= this.targetScale.y - 0.01f)
				{
					isGrowing = false;
					this.ScaleFirst();
				}
			}
			else
			{
				if (this.myTransform.localScale.x <= this.originalScale.x + 0.01f && this.myTransform.localScale.y <= this.originalScale.y + 0.01f)
				{
					break;
				}
			}
			yield return null;
		}
		this.ScaleSecond();
		yield break;
	}

	private void ScaleFirst()
	{
		this.myTransform.localScale = this.targetScale;
	}

	private void ScaleSecond()
	{
		this.myTransform.localScale = this.originalScale;
	}
}
