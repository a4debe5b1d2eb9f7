/*
 * An empty component; objects carry it only as a marker type.
 */
using UnityEngine;

public class CoinBehaviour : MonoBehaviour
{
}
