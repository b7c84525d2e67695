// Stand-in for Firebase: the result of the dependency check.
namespace Firebase
{
	public enum DependencyStatus
	{
		Available,
		UnavailableOther
	}
}
