// Stands in for UnityEngine.Networking.DownloadHandler (as DownloadHandlerBuffer): the bytes of the response body.
using System.Text;

namespace UnityEngine.Networking
{
	public class DownloadHandler
	{
		internal byte[] bytes;

		public byte[] data
		{
			get { return bytes; }
		}

		public string text
		{
			get { return bytes == null ? null : Encoding.UTF8.GetString(bytes); }
		}
	}
}
