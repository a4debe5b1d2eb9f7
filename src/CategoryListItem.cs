/*
 * Binds one category row of a list. Initialize fills the name, description and icon. It shows a
 * purchase badge unless iAPManager reports the category as bought, and the badge's visibility is
 * then the purchased state that IsPurchased reads and SetPurchased changes. UpdateDescriptionText
 * replaces the info text with progress. OnClick passes the shown name and a completion flag to the
 * callback stored by Initialize, so Initialize must run first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CategoryListItem : MonoBehaviour
{
	public string CategoryName
	{
		get
		{
			return this.categoryName;
		}
	}

	public void Initialize(string categoryName, string description, Sprite icon, CategoryListItem.OnItemClicked onItemClicked)
	{
		this.categoryText.text = categoryName;
		this.categoryName = categoryName;
		this.infoText.text = description;
		this.description = description;
		this.iconImage.sprite = icon;
		// With no iAPManager instance the flag is false, so the badge stays visible.
		bool flag = iAPManager.Instance != null && iAPManager.Instance.IsCategoryPurchased(categoryName);
		this.iAPImage.gameObject.SetActive(!flag);
		this.onItemClicked = onItemClicked;
	}

	public bool IsPurchased()
	{
		return !this.iAPImage.gameObject.activeSelf;
	}

	public void SetPurchased(bool isPurchased)
	{
		this.iAPImage.gameObject.SetActive(!isPurchased);
	}

	public void UpdateDescriptionText(int numberOfLevels, int totalCompletedLevels)
	{
		// Float arithmetic truncated toward zero: 5 of 12 levels gives 41.67, shown as 41.
		int completedPercent = (int)((float)totalCompletedLevels * 100f / (float)numberOfLevels);
		string text = this.description;
		// Keeps the description up to and including its last colon, so "Progress: old" becomes
		// "Progress:" before " 41%" is added; with no colon the whole description is kept.
		int lastColonIndex = text.LastIndexOf(":");
		if (lastColonIndex >= 0)
		{
			text = text.Substring(0, lastColonIndex + 1);
		}
		text = string.Concat(new string[]
		{
			text,
			" ",
			completedPercent.ToString(),
			"%"
		});
		this.infoText.text = text;
		// The info text ends as the abbreviated completed/total count, such as "5/12".
		this.infoText.text = BPUtils.AbbreviateNumber((long)totalCompletedLevels) + "/" + BPUtils.AbbreviateNumber((long)numberOfLevels);
	}

	public void OnClick()
	{
		this.onItemClicked(this.categoryText.text, this.completed);
	}

	[SerializeField]
	private Text categoryText;

	[SerializeField]
	private Text infoText;

	[SerializeField]
	private Image iconImage;

	[SerializeField]
	private Image completedImage;

	[SerializeField]
	private Image iAPImage;

	private string categoryName;

	private string description;

	private bool completed;

	private CategoryListItem.OnItemClicked onItemClicked;

	public delegate void OnItemClicked(string category, bool completed);
}
