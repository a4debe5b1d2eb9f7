/*
 * Holds static state shared by every MusicManager, including one instance slot and three on/off
 * flags, plus per-object clip arrays and a volume.
 */
using UnityEngine;

public class MusicManager : MonoBehaviour
{
	private static MusicManager mInstance;

	private static bool mAudioHasBegin;

	private static bool mIsOn;

	private static bool mWasOnBeforeLosingFocus;

	public AudioClip[] defaultMusicAudioClip;

	public AudioClip[] levelMusic;

	public float globalVolume;
}
