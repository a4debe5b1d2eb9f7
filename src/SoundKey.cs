/// <summary>
/// Named sound cues for a toggle button and the tutorial panel.
/// </summary>
public enum SoundKey
{
	ToogleButton,
	TutorialPanelClose,
	TutorialPanelOpen
}
