// Stands in for UnityEngine.Collision: the contact points of a 3D collision, handed to OnCollisionEnter.
namespace UnityEngine
{
	public class Collision
	{
		private readonly ContactPoint[] m_Contacts;

		internal Collision(ContactPoint[] contacts)
		{
			m_Contacts = contacts;
		}

		public ContactPoint[] contacts
		{
			get { return m_Contacts; }
		}
	}
}
