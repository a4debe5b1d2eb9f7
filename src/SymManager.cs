/// <summary>
/// Whether game events are passed on to the play objects.
/// </summary>
public static class SymManager
{
	public static bool passEvents = true;
}
