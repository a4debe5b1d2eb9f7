/*
 * Unity component exposing a tumble value in the Inspector, with a single Start hook.
 */
using UnityEngine;

namespace CubeSpaceFree
{
    public class RandomRotator : MonoBehaviour
    {
        public float tumble;
        private void Start()
        {
        }

    }
}
