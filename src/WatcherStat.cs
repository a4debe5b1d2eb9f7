/// <summary>
/// Stat groups Watcher counts under; each name follows "Watcher." in the key.
/// </summary>
public enum WatcherStat
{
	DialogOptions,
	MapPackPopup,
	TutorialDialog
}
