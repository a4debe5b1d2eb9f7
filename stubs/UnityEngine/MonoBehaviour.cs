// Stands in for UnityEngine.MonoBehaviour: coroutines and Invoke, run by EngineHost's frames.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineHost.StartCoroutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			IEnumerator routine = EngineHost.CallByName(this, methodName, value, out bool found) as IEnumerator;
			if (!found || routine == null)
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return EngineHost.StartCoroutine(this, routine, methodName);
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null && routine.m_Owner == this)
				routine.Stop();
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in EngineHost.s_Coroutines.ToArray())
				if (c.m_Owner == this && c.m_MethodName == methodName)
					c.Stop();
		}

		public void Invoke(string methodName, float time)
		{
			EngineHost.s_Invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, due = EngineHost.s_Time + time, rate = -1f });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			EngineHost.s_Invokes.Add(new EngineHost.Invocation { owner = this, method = methodName, due = EngineHost.s_Time + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			EngineHost.s_Invokes.RemoveAll(i => i.owner == this && i.method == methodName);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
