// Stands in for UnityEngine.Object: names, instance ids, Unity's null semantics, Destroy, Instantiate and the Find calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal string m_Name = "";
		internal bool m_Destroyed;
		readonly int m_InstanceID;

		public Object()
		{
			m_InstanceID = ++EngineHost.s_NextId;
			EngineHost.s_Objects.Add(this);
		}

		public string name
		{
			get { return this is Component c && c.m_GameObject != null ? c.m_GameObject.m_Name : m_Name; }
			set
			{
				if (this is Component c && c.m_GameObject != null)
					c.m_GameObject.m_Name = value;
				else
					m_Name = value;
			}
		}

		public int GetInstanceID()
		{
			return m_InstanceID;
		}

		public override string ToString()
		{
			return name + " (" + GetType().FullName + ")";
		}

		public override int GetHashCode()
		{
			return m_InstanceID;
		}

		public override bool Equals(object other)
		{
			return other is Object o ? this == o : other == null && m_Destroyed;
		}

		static bool IsNull(Object o)
		{
			return ReferenceEquals(o, null) || o.m_Destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xn = IsNull(x), yn = IsNull(y);
			if (xn || yn)
				return xn && yn;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public static implicit operator bool(Object exists)
		{
			return !IsNull(exists);
		}

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj))
				return;
			EngineHost.ScheduleDestroy(obj, t);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (IsNull(go))
				return;
			if (go.transform.parent != null)
			{
				Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
				return;
			}
			go.m_DontDestroy = true;
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Cloner.Instantiate(original, null, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Cloner.Instantiate(original, position, rotation);
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			Object[] found = FindObjectsOfType(typeof(T));
			return found.Length > 0 ? (T)found[0] : null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o);
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var result = new List<Object>();
			foreach (Object o in EngineHost.s_Objects.ToArray())
			{
				if (IsNull(o) || !type.IsInstanceOfType(o))
					continue;
				GameObject go = o as GameObject ?? (o as Component)?.m_GameObject;
				if (o is GameObject || o is Component ? go != null && go.IsLive : !EngineHost.s_Resources.ContainsValue(o))
					result.Add(o);
			}
			if (!typeof(Object).IsAssignableFrom(type))
				return result.ToArray();
			// As in Unity, the array is of the asked type, so "as T[]" works on it.
			Object[] typed = (Object[])Array.CreateInstance(type, result.Count);
			result.CopyTo(typed);
			return typed;
		}
	}
}
