using System.Collections;
using UnityEngine;

/// <summary>
/// One pooled voice; isAvailable marks it free for reuse and allowInterrupt lets a caller take it
/// over mid-clip.
/// </summary>
public class PooledAudioSource : MonoBehaviour
{
    public AudioSource audioSource;
    public bool isAvailable = true;
    public bool allowInterrupt = false;

    public void Init()
    {
    }

    // Called when object is first created. This called first.
    public void Awake()
    {
        // Reset on creation so a prefab with edited inspector values still starts free.
        isAvailable = true;
        allowInterrupt = false;
    }

    /// <summary>
    /// Mostly used for stoping looping sfx like the charcater running sfx.
    /// </summary>
    public void Stop()
    {
        audioSource.Stop();
        // Stopping returns the source to the pool at once, whatever was playing.
        isAvailable = true;
        allowInterrupt = false;
    }

    // Loops some audio source at a certain volume continuously.
    public void Loop(AudioClip audioClipToPlay, float volume)
    {
        // A loop has no end coroutine, so the source stays taken until Stop or OnDonePlaying.
        isAvailable = false;
        allowInterrupt = false;
        audioSource.loop = true;
        audioSource.clip = audioClipToPlay;
        audioSource.volume = volume;
        audioSource.Play();
    }

    public void Pause(bool shouldPause)
    {
        if (shouldPause)
        {
            audioSource.Pause();
        }
        else
        {
            // Play restarts a non-looping clip from its start rather than resuming mid-clip.
            audioSource.Play();
        }
    }

    public bool IsLooping()
    {
        return audioSource.loop;
    }

    /// <summary>
    /// Plays some audio source one time. Allows more sfx's
    /// to be played over this sfx.
    /// </summary>
    /// <param name="audioClipToPlay">Audio clip to play.</param>
    public void Play(AudioClip audioClipToPlay)
    {
        audioSource.clip = audioClipToPlay;
        audioSource.volume = 1;
        audioSource.Play();
        isAvailable = false;
        allowInterrupt = true;

        audioSource.loop = false;

        // The previous end timer is cancelled by name so a reused source is not freed by an older
        // clip's timer.
        StopCoroutine("Sound_WaitForEnd");
        // Waits for the clip length; a null clip throws here after playback has already started.
        StartCoroutine("Sound_WaitForEnd", audioSource.clip.length);
    }

    /// <summary>
    /// Plays some audio source one time. Does not allow more sfx's
    /// to be played over this sfx.
    /// </summary>
    /// <param name="audioClipToPlay">Audio clip to play.</param>
    public void PlayOnly(AudioClip audioClipToPlay)
    {
        audioSource.clip = audioClipToPlay;
        audioSource.volume = 1;
        audioSource.Play();
        isAvailable = false;
        // Same as Play but keeps allowInterrupt false so others do not cut this sound.
        allowInterrupt = false;

        audioSource.loop = false;

        StopCoroutine("Sound_WaitForEnd");
        StartCoroutine("Sound_WaitForEnd", audioSource.clip.length);
    }

    /// <summary>
    /// Plays some audio clip one time at some volume. Allows other sfx's
    /// to be played over this sfx.
    /// </summary>
    /// <param name="audioClipToPlay">Audio clip to play.</param>
    /// <param name="volume">Volume to play audioClip at.</param>
    public void Play(AudioClip audioClipToPlay, float volume)
    {
        audioSource.clip = audioClipToPlay;
        audioSource.volume = volume;
        audioSource.Play();
        isAvailable = false;
        allowInterrupt = true;

        audioSource.loop = false;

        StopCoroutine("Sound_WaitForEnd");
        StartCoroutine("Sound_WaitForEnd", audioSource.clip.length);
    }

    /// <summary>
    /// Frees the voice once the clip has played to its end.
    /// </summary>
    private IEnumerator Sound_WaitForEnd(float clipLength)
    {
        yield return new WaitForSeconds(clipLength);
        OnDonePlaying();
    }

    public void OnDonePlaying()
    {
        // Clears loop as well, so the next user starts from a one-shot state.
        audioSource.Stop();
        audioSource.loop = false;
        isAvailable = true;
        allowInterrupt = false;
    }
}
