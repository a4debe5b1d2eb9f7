/*
 * Extends RubberButton with a level number, lock state, click count, unlock effects and a text
 * mesh.
 */
using UnityEngine;

public class WorldButton : RubberButton
{
	public int levelNo;

	public float highlighterAlpha = 0.5f;

	public bool isLocked = true;

	/// <summary>
	/// Static, so one dialog reference is shared by all WorldButton instances rather than set per
	/// button.
	/// </summary>
	public static GameObject cantPlayLevelDialog;

	public int clickCount;

	public ParticleSystem unlockingSequenceParticleSystem;

	private TextMesh textMesh;

	private AudioClip unlockSound;
}
