/*
 * Holds the state of a Unity component that drives the game's menu screens. Inspector slots cover
 * list containers and prefabs for categories and levels, text and image targets, a loading
 * progress bar and a list of Screen entries, each of which ties a string id to a RectTransform and
 * to world objects; string constants give fixed screen ids.
 */
using System;
using System.Collections.Generic;
using CysaNo;
using UnityEngine;
using UnityEngine.UI;

public class ScreenUIManager : MonoBehaviour
{
	// Fields
	public static bool USE_NEW_LEVEL_SELECT_SCREEN;
	[SerializeField]
	private RectTransform categoryListContent;
	[SerializeField]
	private CategoryListItem categoryListItemPrefab;
	[SerializeField]
	private RectTransform levelListContent;
	[SerializeField]
	private LevelListItem levelListItemPrefab;
	/// <summary>
	/// Public fields are serialized by Unity without SerializeField, so this can be assigned in the
	/// Inspector.
	/// </summary>
	public Slider loadLevelSceneProgressBar;
	private AsyncOperation loadLevelSceneAsync;
	[SerializeField]
	private Text categoryTitleText;
	[SerializeField]
	private Text levelTitleText;
	[SerializeField]
	private Image iconImage;
	[SerializeField]
	private Text gameWordText;
	[SerializeField]
	private Text levelSelectScreenCategoryTitleText;
	[SerializeField]
	private Image levelSelectScreenIconImage;
	[SerializeField]
	private RectTransform nextLevelScreen;
	[SerializeField]
	private Text categoryText;
	[SerializeField]
	private Text levelText;
	[SerializeField]
	private Image categoryIcon;
	[SerializeField]
	private int screenTransitionSpeed;
	[SerializeField]
	private List<ScreenUIManager.Screen> screens;
	public GameObject[] gdprButtons;
	public GameObject overlayCanvas;
	/// <summary>
	/// These constants are compile-time strings of the same kind as Screen.id.
	/// </summary>
	public const string BoardScreenId = "board";
	public const string CategoryListScreenId = "category_list";
	public const string TitleScreenId = "title";
	public const string OptionsScreenId = "options";
	public const string LevelListScreenId = "level_list";
	public const string NextLevelScreenId = "next_level";
	public const string HelpScreenId = "help_screen";
	public const string TutorialPopupScreenId = "tutorial_popup";
	public const string LoadingScreenId = "loading_screen";
	public const string BlankScreenId = "blank_screen";
	private bool transitioning;
	public GameObject quitButton;
	public GameObject levelSelectBoard;
	/// <summary>
	/// A Dictionary keeps only one item per key, and Unity does not serialize it.
	/// </summary>
	private Dictionary<string, CategoryListItem> categoryListItems;
	private List<LevelListItem> levelListItems;
	private CategoryInfo[] categoryInfos;
	public List<CategoryInfo> sortedCategoryInfos;
	private GameManager gameManager;
	public int numberOfFreeCategories;
	public int cheatClickCount;
	public string beforeOptionsScreenId;
	public string backButtonScreenId;
	private int numberOfTimesCategoryScreenHasBeenShown;
	public GameObject loadingScreenBgr;
	private int cheatButtonClickCount;

	/// <summary>
	/// Serializable lets Unity save this private nested class, so the screens list can be filled in
	/// the Inspector.
	/// </summary>
	[Serializable]
	private class Screen
	{
		// Fields
		public string id;
		public RectTransform screenRect;
		public List<GameObject> worldObjects;
	}
}
