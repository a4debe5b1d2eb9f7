using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// While enabled, moves its graphic's colour back and forth between two colours.
/// </summary>
public class LerpColor : MonoBehaviour
{
	public Color colorA = Color.white;

	public Color colorB = new Color(0.91764706f, 0.6862745f, 0f);

	// Full back-and-forth cycles per second.
	public float speed = 1f;

	private Graphic graphic;

	private void Awake()
	{
		graphic = GetComponent<Graphic>();
	}

	private void Update()
	{
		if (graphic == null)
		{
			return;
		}
		float t = Mathf.PingPong(Time.time * speed * 2f, 1f);
		graphic.color = Color.Lerp(colorA, colorB, t);
	}
}
