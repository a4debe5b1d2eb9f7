// Stand-in for the ad service's pack kinds: the fan pages AdvertisementManager can open.
public enum PackType
{
	AlterWorld,
	Facebook
}
