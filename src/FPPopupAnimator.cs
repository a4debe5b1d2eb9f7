using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

///<summary>
///Controls common UI elements like popups, using Unity's animator under the hood.
///</summary>
public class FPPopupAnimator : MonoBehaviour
{
    ///<summary>
    ///Sound to play when the elements are enabled without other sounds taking precedence.
    ///</summary>
    public AudioClip openSound;

    ///<summary>
    ///Sound that will be played when opening instead of the default open sound.
    ///</summary>
    public AudioClip customSound;

    private void Awake()
    {
    }

    public void SetText(string message)
    {
    }

    /// <summary>
    /// Public parameterless methods such as Open and Close can be picked as UnityEvent targets in
    /// the Inspector.
    /// </summary>
    public void Open()
    {
    }

    public void Close()
    {
    }
}
