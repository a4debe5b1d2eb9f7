// Stand-in for Google Play's PlayAsyncOperation: an operation a coroutine waits on; done one frame after it was made, with the result and error it was made with.
using UnityEngine;

namespace Google.Play.Common
{
	public class PlayAsyncOperation<TResult, TError> : CustomYieldInstruction
	{
		private readonly int doneFrame = Time.frameCount + 1;
		private readonly TResult result;
		private readonly TError error;

		internal PlayAsyncOperation(TResult result, TError error)
		{
			this.result = result;
			this.error = error;
		}

		public bool IsDone
		{
			get { return Time.frameCount >= doneFrame; }
		}

		public TError Error
		{
			get { return IsDone ? error : default(TError); }
		}

		public override bool keepWaiting
		{
			get { return !IsDone; }
		}

		public TResult GetResult()
		{
			return IsDone ? result : default(TResult);
		}
	}
}
