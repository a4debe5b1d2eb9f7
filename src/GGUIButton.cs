/*
 * An empty component that objects carry only as a marker type.
 */
using UnityEngine;

public class GGUIButton : MonoBehaviour
{
}
