/*
 * Plays a popup together with a particle system found among its children, and tracks in hasStarted
 * whether playback has begun. Play and Stop wrap the base popup's show, sound, hide and completion
 * steps.
 */
using UnityEngine;

public class FPParticlePopup : FPPopup
{
    public override void Awake()
    {
    }

    public override void Play()
    {
        base.Play();
        // The child particle system is looked up only while none is cached, so later plays reuse
        // the first one found.
        if (myParticleSystem == null)
        {
            myParticleSystem = GetComponentInChildren<ParticleSystem>();
        }
        if (myParticleSystem != null)
        {
            myParticleSystem.Play();
        }
        hasStarted = true;
    }

    public override void Stop()
    {
        hasStarted = false;
        if (myParticleSystem != null)
        {
            myParticleSystem.Stop();
        }
        base.Stop();
    }

    public override void Update()
    {
    }

    private ParticleSystem myParticleSystem;

    public bool hasStarted;
}
