/// <summary>
/// A word board, saved and loaded by Utilities.
/// </summary>
public class WordBoard
{
}
