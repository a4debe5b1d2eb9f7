using UnityEngine;

/// <summary>
/// Gives the game the review handler that asks for a Google Play review.
/// </summary>
public class GooglePlayReviewWrapper : MonoBehaviour
{
	public static GooglePlayReviewWrapper Instance;

	public ReviewHandler ReviewHandler;

	private void Awake()
	{
		Instance = this;
		// Only one review handler is kept, so an existing one is used before a new one is added.
		if (ReviewHandler == null)
		{
			ReviewHandler = FindObjectOfType<ReviewHandler>();
		}
		if (ReviewHandler == null)
		{
			ReviewHandler = gameObject.AddComponent<ReviewHandler>();
		}
	}
}
