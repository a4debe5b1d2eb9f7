/*
 * Subclasses SnapScrollRect, overriding its content-creation, page-population, button-setup and
 * lifecycle hooks with empty bodies or default results. It exposes a game manager, a category
 * name, a last-level particle object and a review page as fields.
 */
using System.Collections;
using UnityEngine;

public class HEXASnapScrollRect : SnapScrollRect
{
	protected override void Awake()
	{
	}

	public override IEnumerator CreateContentAsCoroutine()
	{
		// Returns null instead of an enumerator, so there are no content-creation steps to
		// iterate.
		return null;
	}

	public override void CreateContent()
	{
	}

	public override void PopulatePage(int pageNumber, string categoryName)
	{
	}

	public override int GetNumberOfLevels()
	{
		return default(int);
	}

	protected override void Update()
	{
	}

	public override void Start()
	{
	}

	public override void Clear()
	{
	}

	public override void OnDestroy()
	{
	}

	public override void SetupButton(ButtonLevel button, int levelNumber, string categoryName)
	{
	}

	public override int GetNumberOfAdditionalPages()
	{
		return default(int);
	}

	public override void SetupAdditionalPages()
	{
	}

	public override void CreateContent(string categoryName)
	{
	}

	public HEXASnapScrollRect()
	{
	}

	public CysaNo.GameManager gameManager;

	public string categoryName;

	public GameObject lastLevelParticle;

	public LevelSelectPage reviewPage;
}
