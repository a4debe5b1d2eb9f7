/*
 * Writes a UI slider's value to the sprite's _OutlineThickness shader property through a property
 * block. OnChange needs Start to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

public class OutlineTest : MonoBehaviour
{
	private void Start()
	{
		this.m_sr = base.GetComponent<SpriteRenderer>();
		this.m_block = new MaterialPropertyBlock();
	}

	public void OnChange(Slider slider)
	{
		this.m_block.SetFloat("_OutlineThickness", slider.value);
		this.m_sr.SetPropertyBlock(this.m_block);
	}

	private SpriteRenderer m_sr;

	private MaterialPropertyBlock m_block;
}
