// Stands in for UnityEngine.Renderer: bounds that follow the transform, and the property block set on it (no drawing).
namespace UnityEngine
{
	public class Renderer : Component
	{
		private readonly MaterialPropertyBlock block = new MaterialPropertyBlock();
		private Vector3 boundsOffset;
		private Vector3 boundsSize;

		public Bounds bounds
		{
			get { return new Bounds(transform.position + boundsOffset, boundsSize); }
			set
			{
				boundsOffset = value.center - transform.position;
				boundsSize = value.size;
			}
		}

		public void SetPropertyBlock(MaterialPropertyBlock properties)
		{
			if (properties == null)
				block.Clear();
			else
				properties.CopyTo(block);
		}

		public void GetPropertyBlock(MaterialPropertyBlock dest)
		{
			block.CopyTo(dest);
		}
	}
}
