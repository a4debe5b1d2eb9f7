// Stands in for UnityEngine.Screen: the size, dpi and safe area EngineHost.SetScreen / SafeArea set.
namespace UnityEngine
{
	public sealed class Screen
	{
		internal static int s_Width = 1920, s_Height = 1080;
		internal static float s_Dpi = 160f;
		internal static Rect s_SafeArea = new Rect(0f, 0f, 1920f, 1080f);

		public static int width { get { return s_Width; } }
		public static int height { get { return s_Height; } }
		public static float dpi { get { return s_Dpi; } }
		public static Rect safeArea { get { return s_SafeArea; } }

		public static Resolution currentResolution
		{
			get { return new Resolution { width = s_Width, height = s_Height }; }
		}
	}
}
