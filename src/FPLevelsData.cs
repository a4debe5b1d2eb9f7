/*
 * Holds public lists of level objects and id strings, and a level count.
 */
using System.Collections.Generic;
using UnityEngine;

public class FPLevelsData : MonoBehaviour
{
    public List<Object> levelsData;

    public List<string> levelsIdData;

    public int numOfLevels;

    public void Awake()
    {
    }
}
