using System.Collections.Generic;
using System.Runtime.CompilerServices;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HexGameLevelManager : LevelManager {
	public static bool IsFirstGame()
    {
		return false;
	}

	public static void SetIsFirstGameToFalse()
    {
	}

	public static void SetLastPlayed(string category, int levelNumber)
    {
	}

	public static string GetLastPlayedCategoryName()
    {
		return null;
	}

	public static int GetLastPlayedLevelNumber()
    {
		return 0;
	}

	public static void SetLastLevelNumberPlayed(string stage, int levelNumber)
    {
	}

	public static int GetLastLevelNumberPlayed(string stage)
    {
		return 0;
	}

	public static bool IsUnlocked(string stage, int levelNumber)
    {
		return false;
	}

	public static void SetUnlocked(string stage, int levelNumber)
    {
	}

	public static void UnlockNextLevelAsNew(string stage, int currentLevelNumber)
    {
	}

	public static bool IsNewlyUnlocked(string stage, int levelNumber)
    {
		return false;
	}

	public static void SetNewlyUnlocked(string stage, int levelNumber, bool valueToPut)
    {
	}

	public static bool IsHighScore(string stage, int levelNumber, int score)
    {
		return false;
	}

	public static void SetHighScore(string stage, int levelNumber, int score)
    {
	}

	public static int GetHighScore(string stage, int levelNumber)
    {
		return 0;
	}

	public static void SetBestTimeInSeconds(string stage, int levelNumber, float timeInSeconds)
    {
	}

	public static float GetBestTimeInSeconds(string stage, int levelNumber)
    {
		return 0f;
	}

	public static void IncrementNumberOfWins(string stage, int levelNumber)
    {
	}

	public static int GetNumberOfTotalWins(string stage)
    {
		return 0;
	}

	/// <summary>
	/// This overwrites the stage's total wins. AddNumberOfTotalWins is the variant that takes no
	/// count.
	/// </summary>
	public static void SetNumberOfTotalWins(string stage, int value)
    {
	}

	public static void AddNumberOfTotalWins(string stage)
    {
	}

	public static int GetNumberOfWins(string stage, int levelNumber)
    {
		return 0;
	}

	public static void IncrementNumberOfLoses(string stage, int levelNumber)
    {
	}

	public static int GetNumberOfLoses(string stage, int levelNumber)
    {
		return 0;
	}

	public static void AddNumberOfTimesAppOpened()
    {
	}

	public static int GetNumberOfTimesAppOpened()
    {
		return 0;
	}

	public static void SetNumberOfTimesAppOpened(int val)
    {
	}

	public static bool IsBestTimeInSeconds(string stage, int levelNumber, float timeInSeconds)
    {
		return false;
	}
}

public class HexLevelButton : LevelButton {
	public void StartLevel()
    {
	}

	public void StartLevelStep2()
    {
	}

	public override void Start()
    {
	}

	public override void Awake()
    {
	}

	public override void Update()
    {
	}

	public void UpdateText(string categoryName, int levelNumber)
    {
	}

	public override void DoneZoomOut()
    {
	}

	private string categoryName;

	private string description;

	public OnItemClicked onItemClicked;

	public GameObject lockIcon;

	/// <summary>
	/// Each stat has both a world-space TextMesh field and a Unity UI Text field, so one button
	/// script can serve either kind of prefab.
	/// </summary>
	public TextMesh bestTimeText;

	public TextMesh bestScoreText;

	public TextMesh winLosesRatioText;

	public TextMesh levelNoText;

	public TextMesh levelNoLockedText;

	public Text bestTimeTextUI;

	public Text bestScoreTextUI;

	public Text winLosesRatioTextUI;

	public Text levelNoTextUI;

	public Text levelNoTextLockedUI;

	public GameObject star;

	public AudioClip newlyUnlockedAudioClip;

	public GameObject completedImage;

	public Color clickColorTint;

	/// <summary>
	/// This delegate is nested in HexLevelButton, so it is a separate type from
	/// LevelListItem.OnItemClicked even though both have the same signature. A handler of one
	/// cannot be assigned to the other without wrapping it.
	/// </summary>
	public delegate void OnItemClicked(string categoryName, int levelNumber);
}

public class LevelListItem : MonoBehaviour
{
    /// <summary>
    /// Read-only view of the private categoryName field. It has no setter, so callers cannot change
    /// the category through this property.
    /// </summary>
    public string CategoryName
	{
		get
		{
			return categoryName;
		}
	}

	public void Initialize(OnItemClicked onItemClicked)
    {
	}

	public void UpdateText(int levelNumber, string categoryName, Sprite sprite, bool isCompleted)
    {
	}

	public void OnClick()
    {
	}

	[SerializeField]
	private Text levelNumberText;

	[SerializeField]
	private Text infoText;

	[SerializeField]
	private Image iconImage;

	[SerializeField]
	private Image completedImage;

	private string categoryName;

	private string description;

	private bool completed;

	private OnItemClicked onItemClicked;

	private int levelNumber;

	/// <summary>
	/// The signature (category name, level number) matches the arguments taken by the level
	/// progress methods on HexGameLevelManager.
	/// </summary>
	public delegate void OnItemClicked(string categoryName, int levelNumber);
}

public class LevelsData : MonoBehaviour
{
	public void CheckForDuplicates()
    {
	}

	public void FillLevelNames()
	{
	}

	/// <summary>
	/// This holds the level entries. The level names are kept separately in levelNamesData.
	/// </summary>
	public List<LevelData> levelsData;

	public List<string> levelNamesData;
}
