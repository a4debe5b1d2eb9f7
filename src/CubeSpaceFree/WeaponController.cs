/*
 * Fires the shot prefab from shotSpawn on a repeating timer, and plays the AudioSource on the same
 * GameObject with each shot.
 */
using UnityEngine;

namespace CubeSpaceFree
{
    public class WeaponController: MonoBehaviour
    {

        public GameObject shot;
        public Transform shotSpawn;
        public float fireRate;
        public float delay;
        private AudioSource audioSource;
        // Start is called before the first frame update
        void Start()
        {
            audioSource = GetComponent<AudioSource>();
            // Fire is looked up by name, so renaming that method breaks this call. The first shot
            // comes delay seconds after Start, then one every fireRate seconds.
            InvokeRepeating("Fire", delay, fireRate);
        }

        void Fire()
        {
            Instantiate(shot, shotSpawn.position, shotSpawn.rotation);
            audioSource.Play();
        }
    }
}
