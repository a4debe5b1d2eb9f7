using UnityEngine;

/// <summary>
/// Settings of the running game: screen height and the map pack in play.
/// </summary>
public class Config
{
	private static Config mInstance;

	public int mapPackId;
	public bool getMorePackRequestVid;

	public static Config Get()
	{
		if (mInstance == null)
			mInstance = new Config();
		return mInstance;
	}

	public int height
	{
		get { return Screen.height; }
	}

	/// <summary>
	/// Code of the request for more maps of the pack in play.
	/// </summary>
	public string getMorePackRequestCode()
	{
		return "MAP_PACK_" + mapPackId;
	}
}
