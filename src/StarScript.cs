/*
 * Holds a hit particle system reference and a private audio clip field that Unity does not
 * serialize.
 */
using UnityEngine;

public class StarScript : MonoBehaviour
{
	public ParticleSystem hitParticleSystem;

	private AudioClip audioClip;
}
