using SimpleJSON;
using UnityEngine;

/// <summary>
/// The player's stat state, such as whether the player is logged in ("userLoggedIn").
/// </summary>
public class StatManager : MonoBehaviour
{
	public JSONNode node = JSON.Parse("{}");
}
