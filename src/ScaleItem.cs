/*
 * Serializable scale settings that default to enabled, normal scale 1, target scale 1.3 and time
 * 1.
 */
using System;
using UnityEngine;

[Serializable]
public class ScaleItem
{
    public bool enabled = true;
    public float scaleNormal = 1;
    public float scaleTo = 1.3f;
    public float time = 1;
}
