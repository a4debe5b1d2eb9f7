namespace AlmostEngine
{
	public static class AlmostEngineUtils
	{
		/// <summary>
		/// The level number that ApplicationModel.selectedLevelNumber holds while the infinite mode is played.
		/// </summary>
		public const int INFINITY_LEVEL_NUMBER = -1;

		public static bool isInfinityLevel(int levelNumber)
		{
			return levelNumber == INFINITY_LEVEL_NUMBER;
		}
	}
}
