/// <summary>
/// Swipe states: idle, auto-moving, or auto-moving to the center.
/// </summary>
public enum SwipingState
{
	IDLE,
	AUTO_MOVE,
	AUTO_MOVE_TO_CENTER
}
