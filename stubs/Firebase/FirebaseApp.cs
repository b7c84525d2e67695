// Stand-in for Firebase: the app object and its dependency check.
using System.Threading.Tasks;

namespace Firebase
{
	public sealed class FirebaseApp
	{
		/// <summary>Set from the check's continuation (another thread), so it does not log.</summary>
		public static LogLevel LogLevel { get; set; }

		/// <summary>Nothing is missing on this machine: the check completes with Available.</summary>
		public static Task<DependencyStatus> CheckAndFixDependenciesAsync()
		{
			UnityEngine.Debug.Log("Firebase: check dependencies");
			return Task.FromResult(DependencyStatus.Available);
		}
	}
}
