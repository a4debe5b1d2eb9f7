// Stands in for UnityEngine.Networking.UnityWebRequest: real HTTP through System.Net.Http; a request to a host other than this machine goes to EngineHost.WebRedirect (same path and query), or fails as a network error when that is not set.
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
	public class UnityWebRequest : IDisposable
	{
		public enum Result
		{
			InProgress,
			Success,
			ConnectionError,
			ProtocolError
		}

		private static readonly HttpClient client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseProxy = false }) { Timeout = TimeSpan.FromSeconds(30) };

		private readonly CancellationTokenSource cancel = new CancellationTokenSource();
		private readonly string method;
		private volatile bool done;
		private Task sending;

		public UnityWebRequest(string url, string method)
		{
			this.url = url;
			this.method = method;
			downloadHandler = new DownloadHandler();
		}

		public string url { get; private set; }

		public DownloadHandler downloadHandler { get; private set; }

		public long responseCode { get; private set; }

		public string error { get; private set; }

		public Result result { get; private set; }

		// While the answer is on its way, each look waits up to one frame's time for it, so the frames keep pace with the network.
		public bool isDone
		{
			get
			{
				if (!done && sending != null)
					sending.Wait(TimeSpan.FromSeconds(EngineHost.FrameStep));
				return done;
			}
		}

		public bool isNetworkError
		{
			get { return result == Result.ConnectionError; }
		}

		public bool isHttpError
		{
			get { return result == Result.ProtocolError; }
		}

		public static UnityWebRequest Get(string uri)
		{
			return new UnityWebRequest(uri, "GET");
		}

		public UnityWebRequestAsyncOperation SendWebRequest()
		{
			UnityWebRequestAsyncOperation operation = new UnityWebRequestAsyncOperation(this);
			sending = Task.Run(() => Send());
			return operation;
		}

		private async Task Send()
		{
			try
			{
				Uri target = Target(url.Contains("://") ? url : "http://" + url);
				for (int redirects = 0; ; redirects++)
				{
					using (HttpResponseMessage response = await client.SendAsync(new HttpRequestMessage(new HttpMethod(method), target), cancel.Token))
					{
						int code = (int)response.StatusCode;
						if (code >= 300 && code < 400 && response.Headers.Location != null && redirects < 32)
						{
							target = Target(new Uri(target, response.Headers.Location).ToString());
							continue;
						}
						responseCode = code;
						downloadHandler.bytes = await response.Content.ReadAsByteArrayAsync(cancel.Token);
						if (code >= 400)
						{
							error = "HTTP/1.1 " + code + " " + response.ReasonPhrase;
							result = Result.ProtocolError;
						}
						else
						{
							result = Result.Success;
						}
						break;
					}
				}
			}
			catch (Exception e)
			{
				responseCode = 0;
				error = e is HttpRequestException || e is UriFormatException ? "Cannot connect to destination host" : e is OperationCanceledException ? "Request aborted" : e.Message;
				result = Result.ConnectionError;
			}
			done = true;
		}

		// Loopback addresses are called as they are; any other host only through the host's redirect.
		private static Uri Target(string address)
		{
			Uri uri = new Uri(address);
			if (uri.IsLoopback)
				return uri;
			if (string.IsNullOrEmpty(EngineHost.WebRedirect))
				throw new HttpRequestException("outside host " + uri.Host);
			return new Uri(EngineHost.WebRedirect.TrimEnd('/') + uri.PathAndQuery);
		}

		public void Dispose()
		{
			cancel.Cancel();
		}
	}
}
