/// <summary>
/// Kinds of terminal log message; only an informational kind exists.
/// </summary>
public enum TerminalLogMessageType
{
	INFO_MESSAGE
}
