using UnityEngine;

/// <summary>
/// Container for the actual GDPR dialog
/// </summary>
[DisallowMultipleComponent]
public class GDPRDialog : MonoBehaviour
{
    public Animator animator;

    private void Start()
    {
        ResetAnimationParameters();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        // The object is activated before the flag is set so the animator is running when the
        // parameter changes.
        animator.SetBool("isVisible", true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    private void ResetAnimationParameters()
    {
        // Runs in Start, so a Show before the first frame can have its flag reset to false here.
        animator.SetBool("isVisible", false);
    }
}
