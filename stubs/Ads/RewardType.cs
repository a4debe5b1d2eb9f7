// Stand-in for the video-reward service's reward kinds (one per map pack).
public enum RewardType
{
	MAP_PACK_0_RETURN_TILE,
	MAP_PACK_1_RETURN_TILE,
	MAP_PACK_2_RETURN_TILE
}
