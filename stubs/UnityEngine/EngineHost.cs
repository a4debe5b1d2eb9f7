// Stand-in only (Unity has no such class): the host's part of the engine, which runs frames, feeds input, sets the screen and platform, registers Resources, records logs, URLs and Quit, and clears everything between tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal sealed class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float rate;
		}

		internal static int s_NextId;
		internal static List<Object> s_Objects = new List<Object>();
		internal static List<Behaviour> s_Behaviours = new List<Behaviour>();
		internal static List<Coroutine> s_Coroutines = new List<Coroutine>();
		internal static List<Invocation> s_Invokes = new List<Invocation>();
		internal static Dictionary<string, Object> s_Resources = new Dictionary<string, Object>();
		internal static GameObject s_Constructing;
		internal static double s_Time, s_UnscaledTime;
		internal static int s_FrameCount;
		internal static bool s_InEndOfFrame;
		internal static string s_Scene = "";
		internal static RuntimePlatform s_Platform = RuntimePlatform.WindowsEditor;
		internal static event Action s_OnReset;
		static readonly List<KeyValuePair<Object, double>> s_PendingDestroy = new List<KeyValuePair<Object, double>>();
		static readonly List<SceneLoad> s_PendingLoads = new List<SceneLoad>();
		static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<string> s_Logs = new List<string>();
		static readonly List<string> s_Urls = new List<string>();

		sealed class SceneLoad
		{
			public string name;
			public AsyncOperation op;
			public int frame;
		}

		internal const float FrameStep = 1f / 60f;
		public static string WebRedirect { get; set; }
		public static List<string> Logs { get { return s_Logs; } }
		public static List<string> OpenedUrls { get { return s_Urls; } }
		public static bool QuitRequested { get; internal set; }
		public static string ActiveScene { get { return s_Scene; } }
		public static RuntimePlatform Platform { get { return s_Platform; } set { s_Platform = value; } }
		public static SystemLanguage SystemLanguage { get; set; } = SystemLanguage.English;
		public static Vector3 MousePosition { set { Input.s_MousePosition = value; } }
		public static Rect SafeArea { set { Screen.s_SafeArea = value; } }

		public static void Reset()
		{
			for (int pass = 0; pass < 3; pass++)
				foreach (Object o in s_Objects.ToArray())
					if (o is GameObject go && !go.m_Destroyed && go.m_Transform.m_Parent == null)
						DestroyNow(go);
			foreach (Object o in s_Objects)
				o.m_Destroyed = true;
			s_Objects.Clear();
			s_Behaviours.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_Resources.Clear();
			s_PendingDestroy.Clear();
			s_PendingLoads.Clear();
			s_Time = s_UnscaledTime = 0;
			s_FrameCount = 0;
			Time.timeScale = 1f;
			Time.s_DeltaTime = FrameStep;
			Input.Clear();
			GUI.s_Clicks.Clear();
			GUI.s_Pending.Clear();
			SetScreen(1920, 1080, 160f);
			s_Platform = RuntimePlatform.WindowsEditor;
			SystemLanguage = SystemLanguage.English;
			PlayerPrefs.DeleteAll();
			Random.InitState(0);
			s_Scene = "";
			WebRedirect = null;
			QuitRequested = false;
			s_OnReset?.Invoke();
			s_Logs.Clear();
			s_Urls.Clear();
		}

		public static void Frame()
		{
			s_FrameCount++;
			Time.s_DeltaTime = FrameStep * Time.timeScale;
			s_Time += Time.s_DeltaTime;
			s_UnscaledTime += FrameStep;
			Input.BeginFrame();
			GUI.s_Clicks.AddRange(GUI.s_Pending);
			GUI.s_Pending.Clear();
			RunStarts();
			Broadcast("FixedUpdate");
			RunStarts();
			Broadcast("Update");
			RunInvokes();
			RunCoroutines(false);
			Broadcast("LateUpdate");
			Broadcast("OnGUI");
			GUI.s_Clicks.Clear();
			s_InEndOfFrame = true;
			RunCoroutines(true);
			s_InEndOfFrame = false;
			var due = s_PendingDestroy.FindAll(p => p.Value <= s_Time + 1e-5);
			s_PendingDestroy.RemoveAll(p => p.Value <= s_Time + 1e-5);
			foreach (var p in due)
				DestroyNow(p.Key);
			foreach (SceneLoad load in s_PendingLoads.ToArray())
			{
				if (load.op != null && load.frame > s_FrameCount)
					continue;
				s_PendingLoads.Remove(load);
				LoadNow(load.name);
				load.op?.Complete();
			}
			Input.EndFrame();
		}

		public static void RunFrames(int n)
		{
			for (int i = 0; i < n; i++)
				Frame();
		}

		public static void RunSeconds(float s)
		{
			RunFrames((int)Math.Ceiling(s / FrameStep - 1e-4));
		}

		public static bool RunUntil(Func<bool> done, int maxFrames = 2000)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (done())
					return true;
				Frame();
			}
			return done();
		}

		public static void PressKey(KeyCode k) { Input.Press(k); }
		public static void ReleaseKey(KeyCode k) { Input.Release(k); }
		public static void PressMouseButton(int b) { Input.Press(KeyCode.Mouse0 + b); }
		public static void ReleaseMouseButton(int b) { Input.Release(KeyCode.Mouse0 + b); }
		public static void PressButton(string axisName) { Input.PressButton(axisName); }
		public static void ReleaseButton(string axisName) { Input.ReleaseButton(axisName); }

		public static void ClickGUIButton(string text)
		{
			GUI.s_Pending.Add(text);
		}

		public static void SetScreen(int width, int height, float dpi = 160f)
		{
			Screen.s_Width = width;
			Screen.s_Height = height;
			Screen.s_Dpi = dpi;
			Screen.s_SafeArea = new Rect(0f, 0f, width, height);
		}

		// A GameObject registered (before or after its components are added) is a prefab: an asset outside the scene
		// (no messages, not found), which Instantiate copies.
		public static void RegisterResource(string path, Object obj)
		{
			s_Resources[path] = obj;
			if (obj is GameObject go)
			{
				go.m_Asset = true;
				Refresh(go);
			}
		}

		// Component stand-ins (Components/): a clip of the animator's controller (a state of that name plays it),
		// a 3D collision (its contact's normal) to send as OnCollisionEnter, and every clip AudioSource started since Reset.
		public static AnimationClip AddAnimationClip(Animator animator, string name, float length)
		{
			if (animator.runtimeAnimatorController == null)
				animator.runtimeAnimatorController = new RuntimeAnimatorController();
			var clip = new AnimationClip { name = name, length = length };
			animator.runtimeAnimatorController.clips.Add(clip);
			return clip;
		}

		public static Collision MakeCollision(Vector3 normal)
		{
			return new Collision(new[] { new ContactPoint(normal) });
		}

		public static List<AudioClip> PlayedClips { get { return AudioSource.s_Played; } }

		internal static IEnumerable<GameObject> SceneObjects()
		{
			foreach (Object o in s_Objects.ToArray())
				if (o is GameObject go && !go.m_Destroyed && !go.IsAsset)
					yield return go;
		}

		internal static void Log(string line)
		{
			Console.WriteLine(line);
			s_Logs.Add(line);
		}

		internal static void OpenURL(string url)
		{
			s_Urls.Add(url);
		}

		// ---- script messages ----

		internal static MethodInfo Message(Type type, string name)
		{
			var key = (type, name);
			if (s_Messages.TryGetValue(key, out MethodInfo found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			s_Messages[key] = found;
			return found;
		}

		internal static object Call(object target, MethodInfo m, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
		}

		static void Send(Behaviour b, string name)
		{
			MethodInfo m = Message(b.GetType(), name);
			if (m == null)
				return;
			object r = Call(b, m, null);
			if (r is IEnumerator e && b is MonoBehaviour mb)
				StartCoroutine(mb, e, null);
		}

		// Calls the method of that name (no parameter, or one that takes value) whatever its access, and returns its result.
		internal static object CallByName(MonoBehaviour target, string name, object value, out bool found)
		{
			MethodInfo none = null, one = null;
			for (Type t = target.GetType(); t != null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != name)
						continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0 && none == null)
						none = m;
					else if (ps.Length == 1 && one == null && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)))
						one = m;
				}
			MethodInfo call = value != null ? one ?? none : none ?? one;
			found = call != null;
			if (call == null)
				return null;
			return Call(target, call, call.GetParameters().Length == 1 ? new[] { value } : null);
		}

		// The same for SendMessage and Invoke, which start a coroutine method; tells whether there was such a method.
		internal static bool CallByName(MonoBehaviour target, string name, object value)
		{
			object r = CallByName(target, name, value, out bool found);
			if (r is IEnumerator e)
				target.StartCoroutine(e);
			return found;
		}

		// Brings every Behaviour in the hierarchy to its state: Awake and OnEnable once live, OnDisable when no longer.
		internal static void Refresh(GameObject root)
		{
			var gos = new List<GameObject>();
			Collect(root.m_Transform, gos);
			foreach (GameObject go in gos)
				foreach (Component c in go.m_Components.ToArray())
					if (c is Behaviour b && !b.m_Destroyed)
						RefreshOne(b);
		}

		static void Collect(Transform t, List<GameObject> into)
		{
			into.Add(t.m_GameObject);
			foreach (Transform child in t.m_Children.ToArray())
				Collect(child, into);
		}

		static void RefreshOne(Behaviour b)
		{
			GameObject go = b.m_GameObject;
			if (go.IsLive && !b.m_Awoken)
			{
				b.m_Awoken = true;
				Send(b, "Awake");
				if (b.m_Destroyed)
					return;
			}
			bool live = go.IsLive;
			bool on = live && b.m_Enabled && b.m_Awoken;
			if (on && !b.m_OnEnabled)
			{
				b.m_OnEnabled = true;
				Send(b, "OnEnable");
			}
			else if (!on && b.m_OnEnabled)
			{
				b.m_OnEnabled = false;
				Send(b, "OnDisable");
			}
			if (!live)
				StopCoroutines(b);
		}

		static void StopCoroutines(Behaviour b)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
				if (c.m_Owner == b)
					c.Stop();
		}

		static void RunStarts()
		{
			foreach (Behaviour b in s_Behaviours.ToArray())
				if (b.m_OnEnabled && !b.m_Started && !b.m_Destroyed)
				{
					b.m_Started = true;
					Send(b, "Start");
				}
		}

		static void Broadcast(string message)
		{
			foreach (Behaviour b in s_Behaviours.ToArray())
			{
				if (!b.m_OnEnabled || !b.m_Started || b.m_Destroyed)
					continue;
				MethodInfo m = Message(b.GetType(), message);
				if (m != null)
					Call(b, m, null);
			}
		}

		static void RunInvokes()
		{
			foreach (Invocation inv in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(inv))
					continue;
				if (inv.owner == null)
				{
					s_Invokes.Remove(inv);
					continue;
				}
				if (s_Time + 1e-5 < inv.due)
					continue;
				if (inv.rate <= 0f)
					s_Invokes.Remove(inv);
				else
					inv.due += inv.rate;
				if (!CallByName(inv.owner, inv.method, null))
					Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
			}
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Done)
					continue;
				if (c.m_Owner == null || !c.m_Owner.m_GameObject.IsLive)
					c.Stop();
				else if (c.Ready(endOfFrame))
					c.Step();
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			if (owner.m_GameObject == null || !owner.m_GameObject.IsLive)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine(owner, routine, methodName);
			s_Coroutines.Add(c);
			c.Step();
			return c;
		}

		// ---- destruction and scenes ----

		internal static void ScheduleDestroy(Object obj, float t)
		{
			s_PendingDestroy.Add(new KeyValuePair<Object, double>(obj, s_Time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.m_Destroyed)
				return;
			if (obj is GameObject root)
			{
				var gos = new List<GameObject>();
				Collect(root.m_Transform, gos);
				foreach (GameObject go in gos)
					foreach (Component c in go.m_Components.ToArray())
						if (c is Behaviour b && b.m_OnEnabled)
						{
							b.m_OnEnabled = false;
							Send(b, "OnDisable");
						}
				foreach (GameObject go in gos)
					foreach (Component c in go.m_Components.ToArray())
						if (c is Behaviour b && b.m_Awoken && !b.m_Destroyed)
							Send(b, "OnDestroy");
				root.m_Transform.m_Parent?.m_Children.Remove(root.m_Transform);
				root.m_Transform.m_Parent = null;
				foreach (GameObject go in gos)
				{
					foreach (Component c in go.m_Components)
						Forget(c);
					Forget(go);
				}
			}
			else if (obj is Transform)
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (obj is Component c)
			{
				if (c is Behaviour b)
				{
					if (b.m_OnEnabled)
					{
						b.m_OnEnabled = false;
						Send(b, "OnDisable");
					}
					if (b.m_Awoken)
						Send(b, "OnDestroy");
				}
				c.m_GameObject?.m_Components.Remove(c);
				Forget(c);
			}
			else
				Forget(obj);
		}

		static void Forget(Object o)
		{
			o.m_Destroyed = true;
			RemoveRef(s_Objects, o);
			if (o is Behaviour b)
			{
				RemoveRef(s_Behaviours, b);
				StopCoroutines(b);
				s_Invokes.RemoveAll(i => i.owner == b);
			}
		}

		internal static void RemoveRef<T>(List<T> list, T item) where T : class
		{
			int i = list.FindIndex(x => ReferenceEquals(x, item));
			if (i >= 0)
				list.RemoveAt(i);
		}

		// SceneManager.LoadScene, like Destroy and the input presses, takes effect at a frame boundary, as in Unity.
		internal static void LoadScene(string name, AsyncOperation op)
		{
			s_PendingLoads.Add(new SceneLoad { name = name, op = op, frame = s_FrameCount + 1 });
		}

		static void LoadNow(string name)
		{
			foreach (GameObject go in new List<GameObject>(SceneObjects()))
				if (go.m_Transform.m_Parent == null && !go.m_DontDestroy)
					DestroyNow(go);
			s_Scene = name;
		}
	}
}
