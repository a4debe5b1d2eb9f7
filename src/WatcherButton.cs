/// <summary>
/// Buttons Watcher can count; each name becomes the key's target part.
/// </summary>
public enum WatcherButton
{
	Follow,
	MapPack,
	MoreGames,
	NoAlterMaps,
	UIVariationInverse,
	UIVariationRestore
}
