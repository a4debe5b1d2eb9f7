/*
 * Unity component holding a lifetime value that is public, so each instance can set it in the
 * Inspector.
 */
using UnityEngine;

namespace CubeSpaceFree
{
    public class DestroyByTime : MonoBehaviour
    {
        public float lifetime;
        private void Start()
        {
        }

        private void Update()
        {
        }
    }
}
