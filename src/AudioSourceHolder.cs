using UnityEngine;

/// <summary>
/// Makes the audio sources on its object known to GenericAudioController under the object's name.
/// </summary>
public class AudioSourceHolder : MonoBehaviour
{
	public AudioSource[] audioSources;

	void Awake()
	{
		audioSources = GetComponents<AudioSource>();
		GenericAudioController.AudioSourceHolders[name] = this;
	}

	void OnDestroy()
	{
		AudioSourceHolder registered;
		if (GenericAudioController.AudioSourceHolders.TryGetValue(name, out registered) && registered == this)
			GenericAudioController.AudioSourceHolders.Remove(name);
	}
}
