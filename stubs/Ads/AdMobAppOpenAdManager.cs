// Stand-in for AdMob's app-open ad manager; nothing is asked of it.
public class AdMobAppOpenAdManager
{
}
