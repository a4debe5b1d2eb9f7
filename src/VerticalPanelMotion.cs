using DG.Tweening;
using UnityEngine;

/// <summary>
/// Shows a panel by sliding it up into its place.
/// </summary>
public class VerticalPanelMotion : MonoBehaviour
{
	public float distance = 400f;

	public float duration = 0.35f;

	private Vector3 shownPosition;

	private void Awake()
	{
		shownPosition = transform.localPosition;
	}

	public void Show()
	{
		gameObject.SetActive(true);
		transform.localPosition = shownPosition - new Vector3(0f, distance, 0f);
		transform.DOLocalMove(shownPosition, duration);
	}
}
