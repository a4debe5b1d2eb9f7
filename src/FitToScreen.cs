/*
 * Stores the last screen size, a maximum scaling and a camera; Awake and AdjustPositions are
 * virtual.
 */
using UnityEngine;

public class FitToScreen : MonoBehaviour
{
    public float lastScreenWidth;

    public float lastScreenHeight;

    public float maxScaling;

    public Camera theCamera;

    protected virtual void Awake()
    {
    }

    private void Update()
    {
    }

    public virtual void AdjustPositions()
    {
    }
}
