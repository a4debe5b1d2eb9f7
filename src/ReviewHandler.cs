/*
 * Drives the Google Play in-app review flow and reports its outcome to one registered listener.
 * The first instance to reach Start becomes the shared instance and gets a DontDestroy component,
 * and later instances destroy their own object. Requests respect a cooldown stored as a
 * Unix-seconds timestamp in player data. Each run of the flow ends by calling the listener's
 * failed or completed method and then dropping the listener.
 */
using System.Collections;
using Google.Play.Common;
using Google.Play.Review;
using UnityEngine;

public class ReviewHandler : MonoBehaviour
{
	private static ReviewHandler mInstance;

	public ReviewHandlerListener listener;

	private ReviewManager _reviewManager;

	private void Start()
	{
		if (ReviewHandler.mInstance == null)
		{
			ReviewHandler.mInstance = this;
			if (ReviewHandler.mInstance.gameObject.GetComponent<DontDestroy>() == null)
			{
				ReviewHandler.mInstance.gameObject.AddComponent<DontDestroy>();
			}
		}
		else
		{
			Object.Destroy(base.gameObject);
		}
	}

	private void Awake()
	{
		this._reviewManager = new ReviewManager();
		// Every instance starts a review flow as soon as it wakes. This happens before Start
		// decides which instance is kept, and without checking the cooldown or saving a timestamp.
		base.StartCoroutine(this.RequestReviewFlow());
	}

	public static void PromptForReview(ReviewHandlerListener listener)
	{
		if (ReviewHandler.mInstance != null)
		{
			ReviewHandler.mInstance.InvokeReviewRequest(listener);
		}
	}

	public void InvokeReviewRequest(ReviewHandlerListener listener)
	{
		// This only stores the listener, which is notified by whichever flow or failed request
		// finishes next.
		this.listener = listener;
	}

	public void FailedReviewRequest()
	{
		if (this.listener != null)
		{
			this.listener.OnReviewHandlerFailed();
		}
		this.listener = null;
	}

	public void CompletedReviewRequest()
	{
		if (this.listener != null)
		{
			this.listener.OnReviewHandlerCompleted();
		}
		this.listener = null;
	}

	public static bool CanRequestReview()
	{
		// Example: with a cooldown of 7 days, the stored time plus 604,800 seconds must be earlier
		// than now. A missing key allows a request at once.
		return !StorageController.my.PlayerData.HasKey("LAST_REVIEW_REQUST") || 
		       long.Parse(StorageController.my.PlayerData.GetString("LAST_REVIEW_REQUST")) + (86400L*PlayerData.CURRENT_REVIEW_REQUEST_COOLDOWN_DAYS) < System.DateTimeOffset.Now.ToUnixTimeSeconds();
	}

	/// <summary>
	/// The first request always runs the review flow.
	/// </summary>
	public void RequestReviewFirstTime()
	{
		this.LaunchReviewRequest();
	}

	/// <summary>
	/// Later requests run the review flow only after the cooldown and on about one call in ten;
	/// otherwise the listener is told the request failed.
	/// </summary>
	public void RequestReview()
	{
		if (ReviewHandler.CanRequestReview() && this.CheckRequestFlow())
		{
			this.LaunchReviewRequest();
		}
		else
		{
			this.FailedReviewRequest();
		}
	}

	private void LaunchReviewRequest()
	{
		// The timestamp is saved before the flow starts, so a flow that fails still begins a new
		// cooldown.
		StorageController.my.PlayerData.SetString("LAST_REVIEW_REQUST", System.DateTimeOffset.Now.ToUnixTimeSeconds().ToString());
		base.StartCoroutine(this.RequestReviewFlow());
	}

	public bool CheckRequestFlow()
	{
		return UnityEngine.Random.value < 0.1f;
	}

	private IEnumerator RequestReviewFlow()
	{
		PlayAsyncOperation<PlayReviewInfo, ReviewErrorCode> requestFlowOperation = this._reviewManager.RequestReviewFlow();
		yield return requestFlowOperation;
		// A failure at either step reports failed and stops. The launch runs only with the info
		// returned by a successful request.
		if (requestFlowOperation.Error != ReviewErrorCode.NoError)
		{
			this.FailedReviewRequest();
			yield break;
		}
		PlayAsyncOperation<VoidResult, ReviewErrorCode> launchFlowOperation = this._reviewManager.LaunchReviewFlow(requestFlowOperation.GetResult());
		yield return launchFlowOperation;
		if (launchFlowOperation.Error != ReviewErrorCode.NoError)
		{
			this.FailedReviewRequest();
			yield break;
		}
		this.CompletedReviewRequest();
		yield break;
	}
}
