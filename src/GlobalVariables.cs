/// <summary>
/// Shared static state: the scene mode, which starts as Quest, and a sound controller.
/// </summary>
public static class GlobalVariables
{
	public static SceneMode currentSceneMode = SceneMode.Quest;

	public static SoundController soundController;
}
