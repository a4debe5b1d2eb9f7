using UnityEngine;

namespace CysaNo
{
    public class StarLineScript : MonoBehaviour
    {
        int i;
        int currentLevel;
        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// Unity calls this only when one of the two 2D colliders is a trigger.
        /// </summary>
        void OnTriggerEnter2D(Collider2D other)
        {

        }
    }
}
