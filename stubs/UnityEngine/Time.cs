// Stands in for UnityEngine.Time: EngineHost advances it by FrameStep * timeScale each frame.
namespace UnityEngine
{
	public sealed class Time
	{
		internal static float s_DeltaTime = 1f / 60f;

		public static float time { get { return (float)EngineHost.s_Time; } }
		public static float deltaTime { get { return s_DeltaTime; } }
		public static float timeScale { get; set; } = 1f;
		public static float unscaledTime { get { return (float)EngineHost.s_UnscaledTime; } }
		public static float unscaledDeltaTime { get { return EngineHost.FrameStep; } }
		public static int frameCount { get { return EngineHost.s_FrameCount; } }
	}
}
