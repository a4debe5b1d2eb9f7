using UnityEngine;

/// <summary>
/// A plane whose content the player scrolls.
/// </summary>
public class ScrollingPlane : MonoBehaviour
{
}
