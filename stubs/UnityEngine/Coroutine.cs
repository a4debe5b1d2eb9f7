// Stands in for UnityEngine.Coroutine: a running coroutine; EngineHost's frames step it by what it yields.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal string m_MethodName;
		internal bool m_Done;
		readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
		object m_Wait;
		int m_YieldFrame;
		double m_Until;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			m_Owner = owner;
			m_MethodName = methodName;
			m_Stack.Push(routine);
		}

		internal void Stop()
		{
			m_Done = true;
			m_Stack.Clear();
			EngineHost.s_Coroutines.Remove(this);
		}

		// Whether what it last yielded lets it go on now; endOfFrame tells the end-of-frame pass from the one after Update.
		internal bool Ready(bool endOfFrame)
		{
			if (m_Done)
				return false;
			if (m_Wait is WaitForEndOfFrame)
				return endOfFrame && EngineHost.s_FrameCount >= m_YieldFrame;
			if (endOfFrame || EngineHost.s_FrameCount <= m_YieldFrame)
				return false;
			switch (m_Wait)
			{
				case WaitForSeconds _:
					return EngineHost.s_Time + 1e-5 >= m_Until;
				case Coroutine c:
					return c.m_Done;
				case AsyncOperation op:
					return op.isDone;
				// Any other yielded value, WaitForFixedUpdate included, resumes in the next
				// frame's pass after Update; Unity resumes WaitForFixedUpdate after the next
				// physics step instead.
				default:
					return true;
			}
		}

		internal void Step()
		{
			while (!m_Done && m_Stack.Count > 0)
			{
				IEnumerator top = m_Stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					Stop();
					return;
				}
				if (m_Done)
					return;
				if (!more)
				{
					m_Stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested)
				{
					m_Stack.Push(nested);
					continue;
				}
				m_Wait = current;
				m_YieldFrame = EngineHost.s_FrameCount;
				if (current is WaitForEndOfFrame && EngineHost.s_InEndOfFrame)
					m_YieldFrame++;
				if (current is WaitForSeconds w)
					m_Until = EngineHost.s_Time + w.m_Seconds;
				return;
			}
			if (!m_Done)
				Stop();
		}
	}
}
