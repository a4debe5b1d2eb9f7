// Part of the UnityEngine stand-in (internal): Object.Instantiate's copy of a GameObject's hierarchy and components.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

#pragma warning disable SYSLIB0050

namespace UnityEngine
{
	// Script fields are copied as Unity serializes them (public or [SerializeField], of serializable types), stand-in
	// components copy all their state; references into the copied hierarchy point into the copy, and so do listeners on
	// methods of its objects, as Unity's persistent listeners do.
	internal static class Cloner
	{
		static readonly HashSet<Type> s_Core = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };
		const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject source = original as GameObject ?? (original as Component)?.m_GameObject;
			if (source == null)
			{
				var copy = (Object)Create(original.GetType());
				map[original] = copy;
				CopyFields(original, copy, map);
				copy.m_Name = original.m_Name + "(Clone)";
				return copy;
			}
			var pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CloneTree(source, map, pairs);
			foreach (var p in pairs)
				CopyFields(p.Key, p.Value, map);
			root.m_Name = source.m_Name + "(Clone)";
			Transform t = root.m_Transform, from = source.m_Transform;
			t.position = position ?? from.position;
			t.rotation = rotation ?? from.rotation;
			EngineHost.Refresh(root);
			return (Object)map[original];
		}

		static GameObject CloneTree(GameObject source, Dictionary<object, object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var go = new GameObject(source.m_Name);
			if (go.m_Transform.GetType() != source.m_Transform.GetType())
				go.m_Transform.ReplaceWith((Transform)go.AddComponentRaw(source.m_Transform.GetType()));
			go.m_Active = source.m_Active;
			go.tag = source.tag;
			map[source] = go;
			map[source.m_Transform] = go.m_Transform;
			go.m_Transform.CopyLocal(source.m_Transform);
			pairs.Add(new KeyValuePair<Component, Component>(source.m_Transform, go.m_Transform));
			foreach (Component c in source.m_Components.ToArray())
			{
				if (c is Transform || c.m_Destroyed)
					continue;
				Component copy = go.AddComponentRaw(c.GetType());
				if (c is Behaviour b)
					((Behaviour)copy).m_Enabled = b.m_Enabled;
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}
			foreach (Transform child in source.m_Transform.m_Children.ToArray())
			{
				Transform ct = CloneTree(child.m_GameObject, map, pairs).m_Transform;
				ct.m_Parent = go.m_Transform;
				go.m_Transform.m_Children.Add(ct);
			}
			return go;
		}

		static object Create(Type type)
		{
			try
			{
				return Activator.CreateInstance(type, true);
			}
			catch (MissingMethodException)
			{
				return RuntimeHelpers.GetUninitializedObject(type);
			}
		}

		static bool IsStub(Type t)
		{
			return t.Assembly == typeof(Object).Assembly;
		}

		static void CopyFields(object source, object target, Dictionary<object, object> map)
		{
			for (Type t = source.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				if (s_Core.Contains(t))
					continue;
				bool stub = IsStub(t);
				foreach (FieldInfo f in t.GetFields(Fields))
					if (stub || IsSerialized(f))
						f.SetValue(target, CloneValue(f.GetValue(source), map, stub));
			}
		}

		static bool IsSerialized(FieldInfo f)
		{
			if (f.IsInitOnly || f.IsNotSerialized || !(f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
				return false;
			Type t = f.FieldType;
			if (t.IsArray)
				t = t.GetElementType();
			else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
				t = t.GetGenericArguments()[0];
			return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || IsStub(t) || IsSerializableClass(t);
		}

		static bool IsSerializableClass(Type t)
		{
			return t.IsSerializable && !t.IsGenericTypeDefinition && !typeof(Delegate).IsAssignableFrom(t) && (t.Namespace == null || !t.Namespace.StartsWith("System"));
		}

		static object CloneValue(object value, Dictionary<object, object> map, bool stub)
		{
			// A null field of a [Serializable] class type stays null in the copy here, whereas
			// Unity's serializer gives the clone a new instance of that class.
			if (value == null)
				return null;
			if (value is Object o)
				return map.TryGetValue(o, out object mapped) ? mapped : o;
			Type t = value.GetType();
			// A listener on a method of an object inside the copy is a persistent one: it calls that method of the copy.
			if (value is Delegate call && call.Target is Object target && map.TryGetValue(target, out object copiedTarget))
				return Delegate.CreateDelegate(t, copiedTarget, call.Method);
			if (t.IsPrimitive || t.IsEnum || value is string || value is decimal || value is Delegate || value is Type)
				return value;
			if (t.IsValueType)
			{
				if (IsStub(t))
					return value;
				object box = RuntimeHelpers.GetUninitializedObject(t);
				foreach (FieldInfo f in t.GetFields(Fields))
					f.SetValue(box, CloneValue(f.GetValue(value), map, true));
				return box;
			}
			// An array, list or plain object reached twice maps to one copy here, so shared
			// references and cycles survive; Unity serializes plain [Serializable] classes inline,
			// so two fields sharing one object become two separate objects in its clone.
			if (map.TryGetValue(value, out object done))
				return done;
			if (value is Array a)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
				map[value] = copy;
				for (int i = 0; i < a.Length; i++)
					copy.SetValue(CloneValue(a.GetValue(i), map, stub), i);
				return copy;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var copy = (IList)Activator.CreateInstance(t);
				map[value] = copy;
				foreach (object e in (IList)value)
					copy.Add(CloneValue(e, map, stub));
				return copy;
			}
			if (stub && value is IDictionary d && t.GetConstructor(Type.EmptyTypes) != null)
			{
				var copy = (IDictionary)Activator.CreateInstance(t);
				map[value] = copy;
				foreach (DictionaryEntry e in d)
					copy[e.Key] = CloneValue(e.Value, map, stub);
				return copy;
			}
			if (stub ? IsStub(t) : IsSerializableClass(t))
			{
				object copy = Create(t);
				map[value] = copy;
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}
	}
}
