// Stand-in for Firebase: how much Firebase writes to the log.
namespace Firebase
{
	public enum LogLevel
	{
		Info,
		Error
	}
}
