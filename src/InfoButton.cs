using UnityEngine;

// Token: 0x02000071 RID: 113
public class InfoButton : RubberButton
{
	// Token: 0x060003C2 RID: 962
	public override void Start()
	{
	}

	// Token: 0x060003C3 RID: 963
	public override void Awake()
	{
	}

	// Token: 0x060003C4 RID: 964
	public override void ZoomIn()
	{
		// The pressed scale is 15% above the resting 0.02 (0.023 / 0.02 = 1.15).
		base.transform.localScale = new Vector2(0.023f, 0.023f);
	}

	// Token: 0x060003C5 RID: 965
	public override void ZoomOut()
	{
		// The Vector2 converts to a Vector3 with z = 0, so local z scale becomes zero.
		base.transform.localScale = new Vector2(0.02f, 0.02f);
	}

	// Token: 0x060003C6 RID: 966
	public override void OnMouseDown()
	{
	}

	// Token: 0x060003C7 RID: 967
	public override void OnMouseUp()
	{
	}

	// Token: 0x060003C8 RID: 968
	public override void DoneZoomOut()
	{
	}
}
