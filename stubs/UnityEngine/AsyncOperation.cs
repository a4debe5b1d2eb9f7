// Stands in for UnityEngine.AsyncOperation: a coroutine that yields one waits until isDone.
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_IsDone;

		public virtual bool isDone
		{
			get { return m_IsDone; }
		}

		public float progress { get; private set; }

		internal void Complete()
		{
			m_IsDone = true;
			progress = 1f;
		}
	}
}
