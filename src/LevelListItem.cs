/*
 * List row for one level: level number, info text, icon and completed mark, plus a click callback
 * that takes the category name and the level number.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelListItem : MonoBehaviour
{
    /// <summary>
    /// Read-only view of categoryName, which no code in this class assigns, so it reads null.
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

	public delegate void OnItemClicked(string categoryName, int levelNumber);
}
