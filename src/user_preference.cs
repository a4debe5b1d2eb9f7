using UnityEngine;

public static class user_preference
{
	/// <summary>
	/// The background particle animation is on unless the player turned it off.
	/// </summary>
	public static bool shouldTurnOnParticleAnimation
	{
		get { return PlayerPrefs.GetInt("ParticleAnimation", 1) == 1; }
	}
}
