// Stand-in for the advertisement service that opens the game's fan and cross-promotion pages: records each request.
using System.Collections.Generic;

public static class AdvertisementManager
{
	public static readonly List<PackType> openedFanPages = new List<PackType>();

	public static void OpenFanPage2(PackType packType)
	{
		openedFanPages.Add(packType);
	}
}
