/// <summary>
/// The action Watcher counts; its name forms the last part of the key.
/// </summary>
public enum WatcherAction
{
	Click
}
