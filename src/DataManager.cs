/// <summary>
/// The game's data: the texts of its language.
/// </summary>
public class DataManager
{
	private static DataManager mInstance;

	public LanguageData Language = new LanguageData();

	public static DataManager Instance
	{
		get
		{
			if (mInstance == null)
			{
				mInstance = new DataManager();
			}
			return mInstance;
		}
	}
}
