/*
 * A Unity UI component that takes pointer clicks from the event system and holds per-button
 * settings: press position, interactability, press animation, a click-action delay in seconds, a
 * serialized click event and an Animator.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Ricimi
{
    public partial class AnimatedButton : UIBehaviour, IPointerClickHandler, IEventSystemHandler
    {
        public Vector2 pressPosition;
        public bool interactable;
        public bool shouldAnimatePress;
        public float clickActionDelayInSeconds;

        [SerializeField] private ButtonClickedEvent m_OnClick;

        private Animator m_animator;

        /// <summary>
        /// This auto-property has its own backing storage, so it does not read or write the
        /// serialized m_OnClick field.
        /// </summary>
        public ButtonClickedEvent onClick { get; set; }

        protected override void Start()
        {
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
        }

        private void Press()
        {
        }

        private void InvokeOnClickAction()
        {
        }
    }
}
