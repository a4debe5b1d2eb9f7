// Stands in for UnityEngine.GameObject: components, activity, tags, Find and SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_Active = true;
		internal bool m_DontDestroy;
		internal bool m_Asset;
		string m_Tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, new Type[0])
		{
		}

		public GameObject(string name, params Type[] components)
		{
			m_Name = name;
			m_Transform = (Transform)AddComponentRaw(typeof(Transform));
			foreach (Type t in components)
				AddComponent(t);
		}

		public Transform transform
		{
			get { return m_Transform; }
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public string tag
		{
			get { return m_Tag; }
			set { m_Tag = value; }
		}

		public bool activeSelf
		{
			get { return m_Active; }
		}

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = m_Transform; t != null; t = t.m_Parent)
					if (!t.m_GameObject.m_Active)
						return false;
				return true;
			}
		}

		internal bool IsAsset
		{
			get { return m_Transform.root.m_GameObject.m_Asset; }
		}

		// In the scene, not destroyed and active in the hierarchy: the state in which scripts get their messages.
		internal bool IsLive
		{
			get { return !m_Destroyed && activeInHierarchy && !IsAsset; }
		}

		public void SetActive(bool value)
		{
			if (m_Active == value || m_Destroyed)
				return;
			m_Active = value;
			EngineHost.Refresh(this);
		}

		public bool CompareTag(string tag)
		{
			return m_Tag == tag;
		}

		internal Component AddComponentRaw(Type type)
		{
			GameObject previous = EngineHost.s_Constructing;
			EngineHost.s_Constructing = this;
			Component c;
			try
			{
				c = (Component)Activator.CreateInstance(type, true);
			}
			finally
			{
				EngineHost.s_Constructing = previous;
			}
			c.m_GameObject = this;
			m_Components.Add(c);
			if (c is Behaviour b)
				EngineHost.s_Behaviours.Add(b);
			return c;
		}

		public Component AddComponent(Type componentType)
		{
			if (m_Destroyed)
				return null;
			foreach (RequireComponent req in componentType.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(req.m_Type0) == null)
					AddComponent(req.m_Type0);
			if (typeof(Transform).IsAssignableFrom(componentType))
			{
				if (componentType.IsInstanceOfType(m_Transform))
					return m_Transform;
				return m_Transform.ReplaceWith((Transform)AddComponentRaw(componentType));
			}
			if (componentType.IsDefined(typeof(DisallowMultipleComponent), true) && GetComponent(componentType) != null)
			{
				Debug.LogError("Can't add component '" + componentType.Name + "' to " + name + " because such a component is already added to the game object!");
				return null;
			}
			Component c = AddComponentRaw(componentType);
			EngineHost.Refresh(this);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c) && !c.m_Destroyed)
					return c;
			return null;
		}

		public T GetComponent<T>()
		{
			return (T)(object)GetComponent(typeof(T));
		}

		public Component[] GetComponents(Type type)
		{
			var list = new List<Component>();
			foreach (Component c in m_Components)
				if (type.IsInstanceOfType(c) && !c.m_Destroyed)
					list.Add(c);
			return list.ToArray();
		}

		public T[] GetComponents<T>()
		{
			return Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c);
		}

		public Component GetComponentInChildren(Type type, bool includeInactive = false)
		{
			Component[] all = GetComponentsInChildren(type, includeInactive);
			return all.Length > 0 ? all[0] : null;
		}

		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			return (T)(object)GetComponentInChildren(typeof(T), includeInactive);
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			var list = new List<Component>();
			CollectInChildren(m_Transform, type, includeInactive, list);
			return list.ToArray();
		}

		static void CollectInChildren(Transform t, Type type, bool includeInactive, List<Component> list)
		{
			GameObject go = t.m_GameObject;
			if (!includeInactive && !go.activeInHierarchy)
				return;
			list.AddRange(go.GetComponents(type));
			foreach (Transform child in t.m_Children.ToArray())
				CollectInChildren(child, type, includeInactive, list);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return Array.ConvertAll(GetComponentsInChildren(typeof(T), includeInactive), c => (T)(object)c);
		}

		public Component GetComponentInParent(Type type, bool includeInactive = false)
		{
			for (Transform t = m_Transform; t != null; t = t.m_Parent)
			{
				if (!includeInactive && !t.m_GameObject.activeInHierarchy)
					continue;
				Component c = t.m_GameObject.GetComponent(type);
				if (c != null)
					return c;
			}
			return null;
		}

		public T GetComponentInParent<T>(bool includeInactive = false)
		{
			return (T)(object)GetComponentInParent(typeof(T), includeInactive);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy && !m_Destroyed)
				foreach (Component c in m_Components.ToArray())
					if (c is MonoBehaviour mb && !c.m_Destroyed)
						received |= EngineHost.CallByName(mb, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			bool rooted = name.StartsWith("/");
			foreach (GameObject go in EngineHost.SceneObjects())
			{
				if (!go.activeInHierarchy)
					continue;
				Transform t = go.m_Transform;
				int i = path.Length - 1;
				for (; i >= 0 && !(rooted && i == 0); i--, t = t.m_Parent)
					if (t == null || t.m_GameObject.m_Name != path[i])
						break;
				if (i < 0 || (rooted && i == 0 && t == null))
					return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var list = new List<GameObject>();
			foreach (GameObject go in EngineHost.SceneObjects())
				if (go.m_Tag == tag && go.activeInHierarchy)
					list.Add(go);
			return list.ToArray();
		}
	}
}
