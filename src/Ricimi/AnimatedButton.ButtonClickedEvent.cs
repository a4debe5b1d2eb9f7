using UnityEngine.Events;

namespace Ricimi
{
    public partial class AnimatedButton
    {
        /// <summary>
        /// The event a click on the button raises.
        /// </summary>
        public class ButtonClickedEvent : UnityEvent
        {
        }
    }
}
