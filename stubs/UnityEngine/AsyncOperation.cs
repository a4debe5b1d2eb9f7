// Stands in for UnityEngine.AsyncOperation: a coroutine that yields one waits until isDone.
using System;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_IsDone;
		bool m_AllowSceneActivation = true;

		public virtual bool isDone
		{
			get { return m_IsDone; }
		}

		public float progress { get; protected internal set; }

		public int priority { get; set; }

		public bool allowSceneActivation
		{
			get { return m_AllowSceneActivation; }
			set { m_AllowSceneActivation = value; }
		}

		public event Action<AsyncOperation> completed;

		internal void Complete()
		{
			m_IsDone = true;
			progress = 1f;
			completed?.Invoke(this);
		}
	}
}
