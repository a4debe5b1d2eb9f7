/*
 * Unity component exposing a scroll speed and a Z tile size in the Inspector, and keeping a
 * private start position.
 */
using UnityEngine;

namespace CubeSpaceFree
{
    public class BGScroller : MonoBehaviour
    {
        public float scrollSpeed;
        public float tileSizeZ;
        private Vector3 startPosition;
        private void Start()
        {
        }

        private void Update()
        {
        }

    }
}
