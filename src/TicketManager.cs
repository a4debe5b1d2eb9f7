using UnityEngine;

/// <summary>
/// Slot machine tickets, kept in the player prefs: the total, and how many each request code granted.
/// </summary>
public class TicketManager
{
	private const string TICKETS_KEY = "Tickets";

	private static TicketManager mInstance;

	public static TicketManager Get()
	{
		if (mInstance == null)
			mInstance = new TicketManager();
		return mInstance;
	}

	public int count
	{
		get { return PlayerPrefs.GetInt(TICKETS_KEY, 0); }
	}

	public void Add(string requestCode)
	{
		PlayerPrefs.SetInt(TICKETS_KEY, count + 1);
		PlayerPrefs.SetInt(TICKETS_KEY + "." + requestCode, PlayerPrefs.GetInt(TICKETS_KEY + "." + requestCode, 0) + 1);
		PlayerPrefs.Save();
	}
}
