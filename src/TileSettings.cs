/*
 * Holds a tile sprite plus normal and selected colors for tile and text.
 */
using UnityEngine;
using UnityEngine.UI;
 
[DisallowMultipleComponent]
public class TileSettings : MonoBehaviour {
public Sprite sprite;
public Color normalColor;
public Color selectedColor;
public Color normalTextColor;
public Color selectedTextColor;
void Start() { }
}
