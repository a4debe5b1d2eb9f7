/*
 * Unity component for projectiles; Unity calls OnBecameInvisible once the renderer is no longer
 * seen by any camera.
 */
using UnityEngine;

namespace CubeSpaceFree
{
    public class Bullet : MonoBehaviour
    {
        public void OnBecameInvisible()
        {
        }
    }
}
