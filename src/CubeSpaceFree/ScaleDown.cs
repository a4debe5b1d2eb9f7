/*
 * Unity component exposing a multiplier; Unity calls its Update once per frame while enabled.
 */
using UnityEngine;

namespace CubeSpaceFree
{
    public class ScaleDown : MonoBehaviour
    {
        public float multiplier;
        

        public void Update ()
        {
        }
    }
}
