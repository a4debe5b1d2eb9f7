/*
 * Serializable holder of minimum and maximum x and z limits.
 */
using System;
using UnityEngine;

namespace CubeSpaceFree
{
    [System.Serializable]
    public class Boundary
    {
        public float xMin, xMax, zMin, zMax;
    }
}
