/// <summary>
/// The game's stored counters (coins, lives, rewards), kept through varStorage.
/// </summary>
public class VarsController
{
	public void setInt(string key, int value)
	{
		varStorage.setInt(key, value);
	}

	public void addInt(string key, int amount)
	{
		varStorage.setInt(key, varStorage.getInt(key) + amount);
	}
}
