/*
 * Component exposing only a list of strings named wishlist.
 */
using System.Collections.Generic;
using UnityEngine;


public class DemoBehaviour : MonoBehaviour
{
    public List<string> wishlist;
}
