/*
 * Component that only holds level color settings as public fields: a palette, randomization and
 * recolor flags, outline and fill colors, a color distance, and a background sprite with its
 * tints.
 */
using System.Collections.Generic;
using UnityEngine;
using CysaNo;
using System;

[Serializable] //<---adding it BEFORE the class
public class LevelColorsData : MonoBehaviour {

	public List<Color32> colors;
	public bool shouldRandomizeColors;
	public bool shouldRandomizeStartColor;
	public bool shouldUsePerBlockColor;
	public bool shouldRecolor;
	public Color outlineColor;
	public Color fillColor;
	public int colorDistance;
	public Color32[] newBgrColors;
	public Sprite backgroundImage;
	public Color backgroundTint;
	public Color backgroundGlowTint;
	public Color backgroundLightColorTint;
}
