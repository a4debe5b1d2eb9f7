/*
 * Activates and plays a particle effect at start, then plays it again every loopTimeLimit seconds
 * for as long as the object lives.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class loopScript : MonoBehaviour
{
    public GameObject chosenEffect;
    public float loopTimeLimit;

    void Start()
    {
        StartCoroutine(EffectLoop());
    }
    public void PlayEffect()
    {
        chosenEffect.SetActive(true);
        chosenEffect.GetComponent<ParticleSystem>().Play();
    }
    IEnumerator EffectLoop()
    {
        PlayEffect();
        yield return new WaitForSeconds(loopTimeLimit);
        // Each cycle starts a new coroutine instead of looping inside this one, so one step
        // finishes before the next one runs.
        StartCoroutine(EffectLoop());
    }
}
