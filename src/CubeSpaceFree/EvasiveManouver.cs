/*
 * Unity component with Inspector-set wait, manoeuvre and smoothing settings plus dodge and tilt
 * amounts, and a private Rigidbody and target value. It declares an Evade coroutine and a
 * FixedUpdate physics-step hook.
 */
using UnityEngine;
using System.Collections;

namespace CubeSpaceFree
{
    public class EvasiveManouver : MonoBehaviour
    {
        public Vector2 startWait;
        public Vector2 manouverTime;
        public Vector2 manouverWait;
        public float smoothing;

        private Rigidbody myRigidbody;
        private float targetManouver;
        public Boundary boundary;
        public float dodge;
        public float tilt;
        private void Start()
        {
        }

        /// <summary>
        /// IEnumerator is the signature Unity's coroutine scheduler needs.
        /// </summary>
        private IEnumerator Evade()
        {
            yield break;
        }

        private void FixedUpdate()
        {
        }
    }
}
