using UnityEngine;

/// <summary>
/// Prints status messages to the log terminal.
/// </summary>
public class CodaHandler
{
	private static CodaHandler mInstance;

	public static CodaHandler GetInstance()
	{
		if (mInstance == null)
			mInstance = new CodaHandler();
		return mInstance;
	}

	public void PrintMessageToCoda(string message, TerminalLogMessageType messageType)
	{
		Debug.Log("Coda " + messageType + ": " + message);
	}
}
