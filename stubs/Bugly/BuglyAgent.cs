// Stand-in for the Bugly crash reporter: its setup calls and log lines, written to the log.
using UnityEngine;

public sealed class BuglyAgent
{
	public static void ConfigDebugMode(bool enable)
	{
		Debug.Log("Bugly: debug mode " + (enable ? "on" : "off"));
	}

	public static void ConfigDefault(string channel, string version, string user, long delay)
	{
		Debug.Log("Bugly: channel " + channel + ", version " + version + ", user " + (user ?? "(none)") + ", delay " + delay);
	}

	/// <summary>
	/// Only logs here, while the real agent starts crash reporting with this app id.
	/// </summary>
	public static void InitWithAppId(string appId)
	{
		Debug.Log("Bugly: init with app id " + appId);
	}

	public static void EnableExceptionHandler()
	{
		Debug.Log("Bugly: exception handler on");
	}

	public static void PrintLog(LogSeverity level, string format, params object[] args)
	{
		string message = args == null || args.Length == 0 ? format : string.Format(format, args);
		Debug.Log("Bugly: [" + level + "] " + message);
	}
}
