public static class Misc
{
	/// <summary>
	/// The number with its English ordinal suffix: 1st, 2nd, 3rd, 4th, 11th, 12th, 13th, 21st.
	/// </summary>
	public static string AddOrdinal(int number)
	{
		switch (number % 100)
		{
			case 11:
			case 12:
			case 13:
				return number + "th";
		}
		switch (number % 10)
		{
			case 1:
				return number + "st";
			case 2:
				return number + "nd";
			case 3:
				return number + "rd";
			default:
				return number + "th";
		}
	}
}
