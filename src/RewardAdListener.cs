using UnityEngine;

/// <summary>
/// Base with empty virtual hooks; subclasses override only the outcomes they handle, and the rest
/// do nothing.
/// </summary>
public class RewardAdListener : MonoBehaviour
{
	// Returned when video ad gets watched to the end
	public virtual void OnRewardVideoCompleted()
	{
	}
	
	// Returned when video ad is closed but is not be watched to the end
	public virtual void OnRewardVideoClosed()
	{
	}
	
	// Returned when video ad is not be watched to the end
	public virtual void OnRewardVideoIncomplete()
	{
	}

	// Returned when video failed to show
	public virtual void OnRewardVideoFailedToShow()
	{
	}
	
	// Returned when there is no reward AD available
	public virtual void OnRewardAdNotAvailable()
	{
	}
	
	// Returned when reward AD is loaded
	public virtual void OnRewardAdLoaded()
	{
	}
}
