// Stand-in for the Unity video ad service's reward kinds.
public enum AdsRewardType
{
	UNITY_VIDEO_ADS_MAP_PACK_REWARD
}
