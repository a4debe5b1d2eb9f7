// Stand-in for the rewarded-video service: a video is not watched unless a test sets willBeWatched.
using System;
using System.Collections.Generic;

public static class WatchVideoManager
{
	public static bool willBeWatched;
	public static readonly List<RewardType> requestedRewards = new List<RewardType>();

	public static void Watch(RewardType rewardType, Action<bool> onDone)
	{
		requestedRewards.Add(rewardType);
		if (onDone != null)
			onDone(willBeWatched);
	}
}
