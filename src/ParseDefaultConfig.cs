/// <summary>
/// The defaults of the remote config, used until a fetched config replaces them.
/// </summary>
public class ParseDefaultConfig
{
	private static ParseDefaultConfig mInstance;

	public static ParseDefaultConfig Get()
	{
		if (mInstance == null)
			mInstance = new ParseDefaultConfig();
		return mInstance;
	}

	public string getBackButtonText()
	{
		return TextHelper.GetStringWithFirstLetterCapital(BundleStringTable.Get(DataLoader.GetString("ST_BUTTON_BACK")));
	}
}
