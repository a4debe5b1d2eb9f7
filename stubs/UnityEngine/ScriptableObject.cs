// Stands in for UnityEngine.ScriptableObject: CreateInstance sends Awake and OnEnable as Unity does.
using System;

namespace UnityEngine
{
	public class ScriptableObject : Object
	{
		public static ScriptableObject CreateInstance(Type type)
		{
			var so = (ScriptableObject)Activator.CreateInstance(type, true);
			foreach (string message in new[] { "Awake", "OnEnable" })
			{
				var m = EngineHost.Message(type, message);
				if (m != null)
					EngineHost.Call(so, m, null);
			}
			return so;
		}

		public static T CreateInstance<T>() where T : ScriptableObject
		{
			return (T)CreateInstance(typeof(T));
		}
	}
}
