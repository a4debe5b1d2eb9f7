// Stand-in for Unity's iOS-support ATTrackingStatusBinding: the tracking status and the system prompt answer as a test sets them.
using System;
using UnityEngine;

namespace Unity.Advertisement.IosSupport
{
	public static class ATTrackingStatusBinding
	{
		public enum AuthorizationTrackingStatus
		{
			NOT_DETERMINED,
			RESTRICTED,
			DENIED,
			AUTHORIZED
		}

		// The current status, the status the prompt answers with, and whether it answers at once or a frame later.
		public static AuthorizationTrackingStatus Status = AuthorizationTrackingStatus.NOT_DETERMINED;
		public static AuthorizationTrackingStatus RequestAnswer = AuthorizationTrackingStatus.DENIED;
		public static bool AnswerAtOnce;
		public static int Requests;

		public static AuthorizationTrackingStatus GetAuthorizationTrackingStatus()
		{
			return Status;
		}

		public static void RequestAuthorizationTracking(Action<int> callback)
		{
			Requests++;
			AuthorizationTrackingStatus answer = RequestAnswer;
			if (AnswerAtOnce)
			{
				Answer(callback, answer);
				return;
			}
			GameObject go = new GameObject("[ATTrackingPrompt]");
			UnityEngine.Object.DontDestroyOnLoad(go);
			Prompt prompt = go.AddComponent<Prompt>();
			prompt.callback = callback;
			prompt.answer = answer;
			prompt.frame = Time.frameCount;
		}

		private static void Answer(Action<int> callback, AuthorizationTrackingStatus answer)
		{
			Status = answer;
			if (callback != null)
				callback((int)answer);
		}

		// The open system prompt: it answers in the frame after the request.
		private class Prompt : MonoBehaviour
		{
			public Action<int> callback;
			public AuthorizationTrackingStatus answer;
			public int frame;

			private void Update()
			{
				if (Time.frameCount == frame || callback == null)
					return;
				Action<int> c = callback;
				callback = null;
				Destroy(gameObject);
				Answer(c, answer);
			}
		}
	}
}
