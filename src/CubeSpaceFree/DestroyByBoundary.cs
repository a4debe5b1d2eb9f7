/*
 * Unity component whose OnTriggerExit receives each collider leaving this object's trigger volume.
 */
using UnityEngine;

namespace CubeSpaceFree
{
    public class DestroyByBoundary : MonoBehaviour
    {
        private void Start()
        {
        }

        private void Update()
        {
        }

        void OnTriggerExit(Collider other)
        {
        }
    }
}
