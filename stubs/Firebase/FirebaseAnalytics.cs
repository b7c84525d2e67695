// Stand-in for Firebase Analytics: events, screens and the user id, written to the log.
using System.Collections.Generic;
using UnityEngine;

namespace Firebase.Analytics
{
	public static class FirebaseAnalytics
	{
		public const string EventLevelUp = "level_up";
		public const string EventShare = "share";
		public const string ParameterLevel = "level";
		public const string ParameterCurrency = "currency";
		public const string ParameterContentType = "content_type";
		public const string ParameterItemId = "item_id";
		public const string ParameterValue = "value";

		/// <summary>Writes "Firebase: event name {a=1, b=x}".</summary>
		public static void LogEvent(string name, params Parameter[] parameters)
		{
			List<string> parts = new List<string>();
			foreach (Parameter parameter in parameters)
			{
				parts.Add(parameter.ToString());
			}
			// Only logs; the Firebase SDK would queue the event for upload to Analytics instead.
			Debug.Log("Firebase: event " + name + " {" + string.Join(", ", parts) + "}");
		}

		public static void SetCurrentScreen(string screenName, string screenClass)
		{
			Debug.Log("Firebase: screen " + screenName + " (" + screenClass + ")");
		}

		public static void SetUserId(string userId)
		{
			Debug.Log("Firebase: user id " + userId);
		}
	}
}
