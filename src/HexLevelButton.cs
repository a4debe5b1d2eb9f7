/*
 * Level button for the hex level map, derived from LevelButton. It overrides Start, Awake, Update
 * and DoneZoomOut with empty bodies. Its fields hold its category, its texts as both TextMesh and
 * UI Text, a lock icon, a star, an unlock sound and a completion image.
 */
using UnityEngine;
using UnityEngine.UI;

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

	/// <summary>
	/// Callback that receives the category name and level number.
	/// </summary>
	public OnItemClicked onItemClicked;

	public GameObject lockIcon;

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

	public delegate void OnItemClicked(string categoryName, int levelNumber);
}
