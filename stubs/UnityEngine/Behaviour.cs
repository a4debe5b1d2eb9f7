// Stands in for UnityEngine.Behaviour: a component that can be enabled; every Behaviour gets the script messages.
namespace UnityEngine
{
	public class Behaviour : Component
	{
		internal bool m_Enabled = true;
		internal bool m_Awoken;
		internal bool m_OnEnabled;
		internal bool m_Started;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				if (m_GameObject != null)
					EngineHost.Refresh(m_GameObject);
			}
		}

	}
}
