/// <summary>
/// The three play modes; result icons are indexed in this order.
/// </summary>
public enum SceneMode
{
	Quest,
	Ask,
	Timed
}
