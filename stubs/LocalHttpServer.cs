// Stands in for the servers the game asks that can't be had here (the GDPR strings script, the score server): a small HTTP listener on
// this machine that answers as its owner says and records what it was asked; EngineHost.WebRedirect points the game's requests at it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public sealed class LocalHttpServer : IDisposable
{
	private readonly HttpListener listener = new HttpListener();
	private readonly Func<HttpListenerRequest, (int status, string body)> answer;

	public readonly List<string> Requests = new List<string>();
	public readonly string BaseUrl;

	public LocalHttpServer(Func<HttpListenerRequest, (int status, string body)> answer)
	{
		this.answer = answer;
		var probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		BaseUrl = "http://127.0.0.1:" + port;
		listener.Prefixes.Add(BaseUrl + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	private void Serve()
	{
		while (listener.IsListening)
		{
			HttpListenerContext context;
			try { context = listener.GetContext(); }
			catch (Exception) { return; }
			lock (Requests) Requests.Add(context.Request.Url.PathAndQuery);
			var (status, body) = answer(context.Request);
			byte[] bytes = Encoding.UTF8.GetBytes(body ?? "");
			context.Response.StatusCode = status;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}

	public void Dispose()
	{
		listener.Stop();
		listener.Close();
	}
}
