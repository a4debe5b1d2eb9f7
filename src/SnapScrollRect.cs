using System.Collections;
using UnityEngine;

/// <summary>
/// A scroll rect of level pages that snaps to a page; subclasses create the pages and buttons.
/// </summary>
public class SnapScrollRect : MonoBehaviour
{
	protected virtual void Awake()
	{
	}

	public virtual void Start()
	{
	}

	protected virtual void Update()
	{
	}

	public virtual void OnDestroy()
	{
	}

	public virtual void CreateContent()
	{
	}

	public virtual void CreateContent(string categoryName)
	{
	}

	public virtual IEnumerator CreateContentAsCoroutine()
	{
		yield break;
	}

	public virtual void PopulatePage(int pageNumber, string categoryName)
	{
	}

	public virtual int GetNumberOfLevels()
	{
		return 0;
	}

	public virtual int GetNumberOfAdditionalPages()
	{
		return 0;
	}

	public virtual void SetupAdditionalPages()
	{
	}

	public virtual void SetupButton(ButtonLevel button, int levelNumber, string categoryName)
	{
	}

	public virtual void Clear()
	{
	}
}
