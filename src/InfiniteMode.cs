using UnityEngine;

public class InfiniteMode : MonoBehaviour
{
	public static InfiniteMode instance;

	public int TotalScore;

	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// The score of the run is paid out as coins.
	/// </summary>
	public void AddCoins()
	{
		ApplicationModel.varsController.addInt("coins", TotalScore);
	}
}
