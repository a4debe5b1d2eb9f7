/*
 * Toggles a dialog object's visibility: Show activates it and sets the animator's isVisible flag,
 * which Awake first clears; Hide only deactivates the object.
 */
using UnityEngine;

/// <summary>
/// Container for the actual GDPR dialog
/// </summary>
[DisallowMultipleComponent]
public class GDPRDialog : MonoBehaviour
{
    public Animator animator;

    private void Awake()
    {
        ResetAnimationParameters();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        animator.SetBool("isVisible", true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    private void ResetAnimationParameters()
    {
        animator.SetBool("isVisible", false);
    }
}
