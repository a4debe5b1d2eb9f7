/*
 * Drives outline settings on the sprite through a MaterialPropertyBlock, so the shared material
 * itself is untouched. It also runs in edit mode, re-applies colour and size every frame, and
 * switches the outline off when disabled.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SpriteOutline : MonoBehaviour
{
  public Color color = Color.white;
  [Range(0, 16)]
  public int outlineSize = 1;
  private SpriteRenderer spriteRenderer;

  private void OnEnable()
  {
    this.spriteRenderer = this.GetComponent<SpriteRenderer>();
    this.UpdateOutline(true);
  }

  private void OnDisable()
  {
    this.UpdateOutline(false);
  }

  private void Update()
  {
    this.UpdateOutline(true);
  }

  private void UpdateOutline(bool outline)
  {
    MaterialPropertyBlock properties = new MaterialPropertyBlock();
    // Reading the renderer's current block first keeps any other per-renderer properties already
    // set on it.
    this.spriteRenderer.GetPropertyBlock(properties);
    properties.SetFloat("_Outline", outline ? 1f : 0.0f);
    properties.SetColor("_OutlineColor", this.color);
    // The 0 to 16 size is passed to the shader as a float.
    properties.SetFloat("_OutlineSize", (float) this.outlineSize);
    this.spriteRenderer.SetPropertyBlock(properties);
  }
}
