using System.Collections.Generic;
using UnityEngine;
using System.Collections;

namespace CysaNo
{
    public class DeactivateWithTime : MonoBehaviour
    {
        public float timeToDeactive;
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Runs only when passed to StartCoroutine; yield return null resumes next frame.
        /// </summary>
        IEnumerator StartCountDown()
        {
            yield return null;

        }

    }

}
