// Stand-in for the rewarded-video service: records the reward asked for; the video is not watched.
using System;
using System.Collections.Generic;

public static class WatchVideoManager
{
	public static readonly List<RewardType> requestedRewards = new List<RewardType>();

	public static void Watch(RewardType rewardType, Action<bool> onDone)
	{
		requestedRewards.Add(rewardType);
		onDone(false);
	}
}
