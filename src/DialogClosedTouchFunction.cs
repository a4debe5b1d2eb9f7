/*
 * Serializable record of a function name, target tag and float parameter.
 */
using System;
using UnityEngine;

[Serializable]
public class DialogClosedTouchFunction
{
    public string functionName;
    public string targetTag;
    public float functionParameter;
}
