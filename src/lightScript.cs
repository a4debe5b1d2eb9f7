/*
 * Pressing Fire2 makes Sqr rise by 0.03 each frame until it passes 20, after which it falls by
 * 0.008 each frame, stopping at 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class lightScript : MonoBehaviour
{
    private bool Impact;
    public float Sqr;

    void Start()
    {
    }
    void Update()
    {

        if (Input.GetButtonDown("Fire2"))
        {
            Impact = true;
        }
        if (Impact)
        {
            Sqr += 0.03f;
            // Rising from 0 takes 667 frames, since 667 × 0.03 = 20.01.
            if (Sqr > 20)
            {
                Impact = false;
            }
        }
        else
        {
            Sqr -= 0.008f;
            if (Sqr < 0) Sqr = 0;
        }
    }
}
