/*
 * Holds fields for frame-rate statistics and sampling state, but Start and Update are empty, so
 * none of these values changes here.
 */
using UnityEngine;

public class HUDFPSOLD : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    public float updateInterval = 0.5f;

    public float averageFPS;

    public float maxFPS;

    public float minFPS;

    private float accum;

    private int frames;

    private float timeleft;

    private int totalFPSCounted;
}
