// Stand-in for Firebase's DependencyStatus: the result of the dependency check.
namespace Firebase
{
	public enum DependencyStatus
	{
		Available
	}
}
