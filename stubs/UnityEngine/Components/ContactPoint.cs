// Stands in for UnityEngine.ContactPoint: where two 3D colliders touch, and the normal there.
namespace UnityEngine
{
	public struct ContactPoint
	{
		internal ContactPoint(Vector3 point, Vector3 normal)
		{
			this.point = point;
			this.normal = normal;
		}

		public Vector3 point { get; }

		public Vector3 normal { get; }
	}
}
