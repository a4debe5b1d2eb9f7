/*
 * Keeps a reference to one GameObject, guiCopy, assignable through the Unity inspector.
 */
using UnityEngine;

public class ScoreShadow : MonoBehaviour
{
	public GameObject guiCopy;
}
