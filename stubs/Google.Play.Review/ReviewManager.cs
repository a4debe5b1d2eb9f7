// Stand-in for Google Play's ReviewManager: each step answers, one frame later, with the error code a test set (NoError by default).
using Google.Play.Common;

namespace Google.Play.Review
{
	public class ReviewManager
	{
		/// <summary>
		/// These static knobs and the launch count exist only in this stub, and EngineHost resets
		/// them.
		/// </summary>
		public static ReviewErrorCode RequestFlowError = ReviewErrorCode.NoError;
		public static ReviewErrorCode LaunchFlowError = ReviewErrorCode.NoError;
		public static int LaunchedFlows;

		static ReviewManager()
		{
			UnityEngine.EngineHost.s_OnReset += () =>
			{
				RequestFlowError = LaunchFlowError = ReviewErrorCode.NoError;
				LaunchedFlows = 0;
			};
		}

		public PlayAsyncOperation<PlayReviewInfo, ReviewErrorCode> RequestReviewFlow()
		{
			PlayReviewInfo info = RequestFlowError == ReviewErrorCode.NoError ? new PlayReviewInfo() : null;
			return new PlayAsyncOperation<PlayReviewInfo, ReviewErrorCode>(info, RequestFlowError);
		}

		public PlayAsyncOperation<VoidResult, ReviewErrorCode> LaunchReviewFlow(PlayReviewInfo reviewInfo)
		{
			ReviewErrorCode error = reviewInfo == null ? ReviewErrorCode.ErrorLaunchingFlow : LaunchFlowError;
			if (error == ReviewErrorCode.NoError)
				LaunchedFlows++;
			return new PlayAsyncOperation<VoidResult, ReviewErrorCode>(new VoidResult(), error);
		}
	}
}
