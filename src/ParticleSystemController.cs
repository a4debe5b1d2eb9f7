/*
 * Holds a public particle system reference, a private clip and a stop-on-awake flag.
 * GetParticleSystem returns null rather than the stored field.
 */
using UnityEngine;

public class ParticleSystemController : MonoBehaviour
{
    public void OnDestroy()
    {
    }

    public ParticleSystem GetParticleSystem()
    {
        return default(ParticleSystem);
    }

    public virtual void Awake()
    {
    }

    public virtual void Play()
    {
    }

    public virtual void Stop()
    {
    }

    public ParticleSystem myParticleSystem;

    private AudioClip sound;

    public bool shouldStopOnAwake;
}
