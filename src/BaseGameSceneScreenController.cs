/// <summary>
/// Screen of the game scene; isInGame tells whether a level is in play.
/// </summary>
public class BaseGameSceneScreenController : ScreenController
{
	private static BaseGameSceneScreenController mInstance;

	public static BaseGameSceneScreenController Get()
	{
		return mInstance;
	}

	public override void Awake()
	{
		base.Awake();
		mInstance = this;
	}
}
