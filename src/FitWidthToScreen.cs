/*
 * Subclass of FitToScreen overriding Awake and AdjustPositions and declaring its own Update.
 */
using UnityEngine;

public class FitWidthToScreen : FitToScreen
{
    protected override void Awake()
    {
    }

    private void Update()
    {
    }

    public override void AdjustPositions()
    {
    }
}
