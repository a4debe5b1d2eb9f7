using System.Collections.Generic;

public static class GenericAudioController
{
	/// <summary>
	/// Every AudioSourceHolder in the scene, by its object's name.
	/// </summary>
	public static Dictionary<string, AudioSourceHolder> AudioSourceHolders = new Dictionary<string, AudioSourceHolder>();
}
