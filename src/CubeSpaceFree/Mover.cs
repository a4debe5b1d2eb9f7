/*
 * Unity component exposing a speed value in the Inspector, with Start and per-frame Update hooks.
 */
using UnityEngine;

namespace CubeSpaceFree
{
    public class Mover : MonoBehaviour
    {
        public float speed;
        private void Start()
        {
        }

        private void Update()
        {
        }

    }
}
