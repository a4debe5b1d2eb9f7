// Stands in for UnityEngine.Camera: a perspective or orthographic camera at its transform (looking along its forward), full screen.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		private float m_Aspect = -1f;

		public static Camera main
		{
			get
			{
				foreach (Camera camera in Object.FindObjectsOfType<Camera>())
				{
					if (camera.enabled && camera.gameObject.activeInHierarchy && camera.gameObject.CompareTag("MainCamera"))
						return camera;
				}
				return null;
			}
		}

		public bool orthographic { get; set; }

		public float orthographicSize { get; set; } = 5f;

		public float fieldOfView { get; set; } = 60f;

		public float nearClipPlane { get; set; } = 0.3f;

		public float aspect
		{
			get { return m_Aspect > 0f ? m_Aspect : (float) Screen.width / Screen.height; }
			set { m_Aspect = value; }
		}

		// Half the view's height, in world units, at that depth in front of the camera.
		private float HalfHeight(float depth)
		{
			return orthographic ? orthographicSize : (float) System.Math.Tan(fieldOfView * System.Math.PI / 360.0) * depth;
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x * Screen.width, position.y * Screen.height, position.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float h = HalfHeight(position.z);
			float x = (position.x / Screen.width * 2f - 1f) * h * aspect;
			float y = (position.y / Screen.height * 2f - 1f) * h;
			return transform.position + transform.TransformDirection(new Vector3(x, y, position.z));
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			// The ray starts on the near plane.
			Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
			Vector3 direction = orthographic ? transform.forward : origin - transform.position;
			return new Ray(origin, direction);
		}
	}
}
