// Stands in for UnityEngine.Input: keys, mouse buttons and named buttons pressed and released by EngineHost; a press is "down" during the next frame only and held until released.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Input
	{
		static readonly HashSet<string> s_Held = new HashSet<string>(), s_Down = new HashSet<string>(), s_Up = new HashSet<string>();
		static readonly HashSet<string> s_PendingDown = new HashSet<string>(), s_PendingUp = new HashSet<string>();
		internal static Vector3 s_MousePosition;

		internal static void Press(KeyCode k) { PressButton("key:" + k); }
		internal static void Release(KeyCode k) { ReleaseButton("key:" + k); }

		internal static void PressButton(string id)
		{
			s_Held.Add(id);
			s_PendingDown.Add(id);
		}

		internal static void ReleaseButton(string id)
		{
			s_Held.Remove(id);
			s_PendingUp.Add(id);
		}

		internal static void BeginFrame()
		{
			s_Down.UnionWith(s_PendingDown);
			s_Up.UnionWith(s_PendingUp);
			s_PendingDown.Clear();
			s_PendingUp.Clear();
		}

		internal static void EndFrame()
		{
			s_Down.Clear();
			s_Up.Clear();
		}

		internal static void Clear()
		{
			s_Held.Clear();
			s_PendingDown.Clear();
			s_PendingUp.Clear();
			EndFrame();
			s_MousePosition = Vector3.zero;
		}

		public static Vector3 mousePosition { get { return s_MousePosition; } }

		public static bool GetKeyDown(KeyCode key) { return s_Down.Contains("key:" + key); }
		public static bool GetKeyUp(KeyCode key) { return s_Up.Contains("key:" + key); }
		public static bool GetKey(KeyCode key) { return s_Held.Contains("key:" + key) || GetKeyDown(key); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(KeyCode.Mouse0 + button); }
		public static bool GetMouseButton(int button) { return GetKey(KeyCode.Mouse0 + button); }
		public static bool GetButtonDown(string buttonName) { return s_Down.Contains(buttonName); }
	}
}
