using DG.Tweening;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene changes behind the loading screen: the screen fades out, then the scene loads.
/// </summary>
public static class LoadingScreen
{
	public const string TITLE_SCREEN = "TitleScreen";

	public const float FADE_OUT_SECONDS = 0.5f;

	public static void GoToTitleScreen()
	{
		FadeOut(TITLE_SCREEN);
	}

	public static void FadeOut(string sceneName)
	{
		Sequence sequence = DOTween.Sequence();
		sequence.AppendInterval(FADE_OUT_SECONDS);
		sequence.AppendCallback(() => SceneManager.LoadScene(sceneName));
	}
}
