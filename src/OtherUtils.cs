using System;
using System.Globalization;

public static class OtherUtils
{
	/// <summary>
	/// The English name of a two-letter country code ("DE" gives "Germany"); JSON quotes around the
	/// code are ignored, and an unknown code is returned as it is.
	/// </summary>
	public static string GetCountryName(string countryCode)
	{
		string code = countryCode.Trim('"', ' ');
		try
		{
			return new RegionInfo(code).EnglishName;
		}
		catch (ArgumentException)
		{
			return code;
		}
	}
}
