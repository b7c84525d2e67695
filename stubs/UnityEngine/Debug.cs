// Stand-in for the Unity engine: Debug, the engine's log (standard output and Player.Logged).
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Player.WriteLog(message == null ? "Null" : message.ToString());
		}

		public static void LogWarning(object message)
		{
			Log(message);
		}

		public static void LogError(object message)
		{
			Log(message);
		}

		public static void LogFormat(string format, params object[] args)
		{
			Log(string.Format(format, args));
		}
	}
}
