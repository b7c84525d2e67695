// Stand-in for the Bugly crash reporter: the level of a log line sent to it.
public enum LogSeverity
{
	Log,
	LogWarning,
	LogError
}
