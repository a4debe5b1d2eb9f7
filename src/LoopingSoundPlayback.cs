/*
 * Keeps an array of clips, an untyped ArrayList of audio sources and an autostart flag. All four
 * methods have empty bodies.
 */
using System.Collections;
using UnityEngine;

public class LoopingSoundPlayback : MonoBehaviour
{
    private void Awake()
    {
    }

    public void Start()
    {
    }

    public void Stop()
    {
    }

    public void Play()
    {
    }

    public AudioClip[] sounds;

    public ArrayList audioSources;

    public bool shouldAutostart = true;
}
