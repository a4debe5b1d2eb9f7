/*
 * Base component for a game-services connection that covers sign-in, sign-out, leaderboards,
 * scores and achievements. Each of these is a virtual method for a subclass to override, and in
 * this class every one has an empty body. Listeners subscribe to the four events for sign-in
 * success, sign-in failure, sign-out and a submitted score.
 */
using UnityEngine;

public class GameServicesProxy : MonoBehaviour
{
	public delegate void GameServiceEvent();

	public event GameServiceEvent OnSignInSucceededEvent;

	public event GameServiceEvent OnSignInFailedEvent;

	public event GameServiceEvent OnSignedOutEvent;

	public event GameServiceEvent OnScoreSubmittedEvent;

	public virtual void Awake()
	{
	}

	public virtual void OnDestroy()
	{
	}

	public virtual void SignIn()
	{
	}

	public virtual void SignOut()
	{
	}

	public virtual void ShowLeaderboard()
	{
	}

	public virtual void ShowLeaderboard(string leaderboardId)
	{
	}

	public virtual void ShowAchievement()
	{
	}

	public virtual void OnGUI()
	{
	}

	public virtual void OnSignInSucceeded()
	{
	}

	public virtual void OnSignInFailed()
	{
	}

	public virtual void OnSignedOut()
	{
	}

	public virtual void OnScoreSubmitted()
	{
	}

	/// <summary>
	/// Returns false unless a subclass overrides it.
	/// </summary>
	public virtual bool IsSignedIn()
	{
		return false;
	}

	/// <summary>
	/// The two overloads choose the leaderboard either by index or by name.
	/// </summary>
	public virtual void SubmitScore(float score, int leaderboardIndex)
	{
	}

	public virtual void SubmitScore(float score, string leaderboardName)
	{
	}

	public virtual void UnlockAchievement(int achievementIndex)
	{
	}

	public virtual void UnlockAchievement(string achievementId)
	{
	}
}
