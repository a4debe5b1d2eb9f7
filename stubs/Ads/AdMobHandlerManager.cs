// Stand-in for the AdMob handler's holder: the handler it gives records what is asked.
using UnityEngine;

public class AdMobHandlerManager : MonoBehaviour
{
	public static AdMobHandlerManager Instance;

	public AdMobHandler admobHandler = new AdMobHandler();

	private void Awake()
	{
		Instance = this;
	}
}
