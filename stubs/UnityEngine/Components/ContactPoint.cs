// Stands in for UnityEngine.ContactPoint: where two 3D colliders touch, by the normal there.
namespace UnityEngine
{
	public struct ContactPoint
	{
		internal ContactPoint(Vector3 normal)
		{
			this.normal = normal;
		}

		public Vector3 normal { get; }
	}
}
