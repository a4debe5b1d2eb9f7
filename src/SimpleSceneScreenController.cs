/// <summary>
/// Screen of a simple scene (no level played), the one the scene's buttons ask before they act.
/// </summary>
public class SimpleSceneScreenController : ScreenController
{
	private static SimpleSceneScreenController mInstance;

	// The help image comes before anything else the first time
	public bool mShowHelpImageAtFirst;

	public static SimpleSceneScreenController Get()
	{
		return mInstance;
	}

	public override void Awake()
	{
		base.Awake();
		mInstance = this;
	}

	/// <summary>
	/// Clicks count only while the screen takes input and no transition runs.
	/// </summary>
	public bool CanClick()
	{
		return canInputFromUser && mTransitioningObject == null;
	}
}
