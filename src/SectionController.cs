/// <summary>
/// A part of a screen (a board or panel) that is shown and deactivated on its own.
/// </summary>
public class SectionController : IButtonHandler
{
	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Show()
	{
		gameObject.SetActive(true);
	}

	public virtual void Deactivate()
	{
		gameObject.SetActive(false);
	}
}
