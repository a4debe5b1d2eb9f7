// Stands in for UnityEngine.AnimatorStateInfo: the state a layer of an animator is playing.
namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		private readonly string stateName;

		internal AnimatorStateInfo(string stateName)
		{
			this.stateName = stateName;
		}

		public bool IsName(string name)
		{
			return stateName != null && (name == stateName || name == "Base Layer." + stateName);
		}
	}
}
