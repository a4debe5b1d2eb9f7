// Stand-in for Unity's iOS-support ATTrackingStatusBinding: the tracking status and the system prompt's answer (a frame later) as a test sets them.
using System;
using UnityEngine;

namespace Unity.Advertisement.IosSupport
{
	public static class ATTrackingStatusBinding
	{
		public enum AuthorizationTrackingStatus
		{
			NOT_DETERMINED,
			DENIED = 2
		}

		// The current status, the status the prompt answers with, and how many prompts were opened.
		public static AuthorizationTrackingStatus Status = AuthorizationTrackingStatus.NOT_DETERMINED;
		public static AuthorizationTrackingStatus RequestAnswer = AuthorizationTrackingStatus.DENIED;
		public static int Requests;

		static ATTrackingStatusBinding()
		{
			EngineHost.s_OnReset += () =>
			{
				Status = AuthorizationTrackingStatus.NOT_DETERMINED;
				RequestAnswer = AuthorizationTrackingStatus.DENIED;
				Requests = 0;
			};
		}

		public static AuthorizationTrackingStatus GetAuthorizationTrackingStatus()
		{
			return Status;
		}

		public static void RequestAuthorizationTracking(Action<int> callback)
		{
			Requests++;
			GameObject go = new GameObject("[ATTrackingPrompt]");
			UnityEngine.Object.DontDestroyOnLoad(go);
			Prompt prompt = go.AddComponent<Prompt>();
			prompt.callback = callback;
			prompt.answer = RequestAnswer;
			prompt.frame = Time.frameCount;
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
				Status = answer;
				c((int)answer);
			}
		}
	}
}
