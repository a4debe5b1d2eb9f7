// Stands in for UnityEngine.Networking.UnityWebRequestAsyncOperation: what SendWebRequest returns; done when the request is.
namespace UnityEngine.Networking
{
	public class UnityWebRequestAsyncOperation : AsyncOperation
	{
		internal UnityWebRequestAsyncOperation(UnityWebRequest request)
		{
			webRequest = request;
		}

		public UnityWebRequest webRequest { get; private set; }

		public override bool isDone
		{
			get { return webRequest.isDone; }
		}
	}
}
