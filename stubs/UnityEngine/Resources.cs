// Stands in for UnityEngine.Resources: Load returns what EngineHost.RegisterResource registered under the path.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Resources
	{
		public static T Load<T>(string path) where T : Object
		{
			return (T)Load(path, typeof(T));
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!EngineHost.s_Resources.TryGetValue(path, out Object obj) || obj == null)
				return null;
			if (systemTypeInstance.IsInstanceOfType(obj))
				return obj;
			if (obj is GameObject go && typeof(Component).IsAssignableFrom(systemTypeInstance))
				return go.GetComponent(systemTypeInstance);
			return null;
		}

		public static T[] FindObjectsOfTypeAll<T>() where T : Object
		{
			return Array.ConvertAll(FindObjectsOfTypeAll(typeof(T)), o => (T)o);
		}

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			var list = new List<Object>();
			foreach (Object o in EngineHost.s_Objects)
				if (type.IsInstanceOfType(o) && !o.m_Destroyed)
					list.Add(o);
			return list.ToArray();
		}
	}
}
