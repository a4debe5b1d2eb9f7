using UnityEngine;

namespace CysaNo
{
    public class GravityActivator : MonoBehaviour
    {

        public void Activate()
        {

        }


        public void Deactivate()
        {

        }

        // Use this for initialization
        void Start()
        {

        }

        /// <summary>
        /// The sender is typed as plain object, so any caller type can raise this.
        /// </summary>
        public void OnCustomAspectRatioSwitcherResizeEvent(object sender)
        {

        }

        // Update is called once per frame
        void Update()
        {


        }
    
    /// <summary>
    /// Unity sends this only for 2D overlaps where one collider is a trigger.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        
    }


}
}
