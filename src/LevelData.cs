/*
 * Component that only holds level data: the main block list and the separator block list, plus the
 * same color, recolor and background fields as LevelColorsData.
 */
using System.Collections.Generic;
using UnityEngine;
using CysaNo;

public class LevelData : MonoBehaviour {

	public List<BlockScript> blocks;

	public List<BlockScript> separatorBlocks;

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
