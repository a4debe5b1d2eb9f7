// Stands in for UnityEngine.Transform: the hierarchy and position, rotation and scale composed through the parents.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal List<Transform> m_Children = new List<Transform>();
		Vector3 m_LocalPosition = Vector3.zero;
		Quaternion m_LocalRotation = Quaternion.identity;
		Vector3 m_LocalScale = Vector3.one;

		protected Transform()
		{
		}

		public Vector3 localPosition
		{
			get { return m_LocalPosition; }
			set { m_LocalPosition = value; }
		}

		public Quaternion localRotation
		{
			get { return m_LocalRotation; }
			set { m_LocalRotation = value; }
		}

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Vector3 position
		{
			get { return m_Parent == null ? m_LocalPosition : m_Parent.TransformPoint(m_LocalPosition); }
			set { m_LocalPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return m_LocalRotation.eulerAngles; }
			set { m_LocalRotation = Quaternion.Euler(value); }
		}

		public Vector3 lossyScale
		{
			get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}

		public Vector3 TransformPoint(Vector3 position)
		{
			Vector3 p = m_LocalPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, position);
			return m_Parent == null ? p : m_Parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 position)
		{
			Vector3 p = m_Parent == null ? position : m_Parent.InverseTransformPoint(position);
			p = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
			return new Vector3(Div(p.x, m_LocalScale.x), Div(p.y, m_LocalScale.y), Div(p.z, m_LocalScale.z));
		}

		static float Div(float a, float b)
		{
			return b == 0f ? 0f : a / b;
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_Parent != null)
					t = t.m_Parent;
				return t;
			}
		}

		public int childCount
		{
			get { return m_Children.Count; }
		}

		public void SetParent(Transform parent, bool worldPositionStays)
		{
			if (parent == m_Parent)
				return;
			for (Transform t = parent; t != null; t = t.m_Parent)
				if (t == this)
				{
					Debug.LogError("Cannot set parent: the new parent is a child of the transform.");
					return;
				}
			Vector3 pos = position, scale = lossyScale;
			Quaternion rot = rotation;
			m_Parent?.m_Children.Remove(this);
			m_Parent = parent;
			parent?.m_Children.Add(this);
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
				m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			EngineHost.Refresh(m_GameObject);
		}

		public Transform GetChild(int index)
		{
			// An index out of range makes the list throw ArgumentOutOfRangeException here, where
			// Unity throws a UnityException for a child out of bounds.
			return m_Children[index];
		}

		public Transform Find(string n)
		{
			Transform t = this;
			foreach (string part in n.Split('/'))
			{
				t = t.m_Children.Find(c => c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		public void Rotate(Vector3 eulers)
		{
			m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulers);
		}

		public IEnumerator GetEnumerator()
		{
			// Walks a copy, so children added or removed during the loop don't change it; Unity's
			// enumerator reads the live children by index.
			return m_Children.ToArray().GetEnumerator();
		}

		// Puts a transform of another type (RectTransform) in this one's place, as Unity does when a UI component is added.
		internal Transform ReplaceWith(Transform other)
		{
			GameObject go = m_GameObject;
			go.m_Components.Remove(other);
			go.m_Components[go.m_Components.IndexOf(this)] = other;
			go.m_Transform = other;
			other.m_LocalPosition = m_LocalPosition;
			other.m_LocalRotation = m_LocalRotation;
			other.m_LocalScale = m_LocalScale;
			other.m_Parent = m_Parent;
			other.m_Children = m_Children;
			if (m_Parent != null)
				m_Parent.m_Children[m_Parent.m_Children.IndexOf(this)] = other;
			foreach (Transform child in m_Children)
				child.m_Parent = other;
			m_Children = new List<Transform>();
			m_Parent = null;
			m_Destroyed = true;
			EngineHost.RemoveRef(EngineHost.s_Objects, this);
			return other;
		}

		internal void CopyLocal(Transform from)
		{
			m_LocalPosition = from.m_LocalPosition;
			m_LocalRotation = from.m_LocalRotation;
			m_LocalScale = from.m_LocalScale;
		}
	}
}
