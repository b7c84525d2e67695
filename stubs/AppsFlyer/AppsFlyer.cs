// Stand-in for the AppsFlyer SDK: events and the customer user id, written to the log.
using System.Collections.Generic;
using UnityEngine;

public class AppsFlyer
{
	/// <summary>Writes "AppsFlyer: event name {a=1, b=x}".</summary>
	public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
	{
		List<string> parts = new List<string>();
		if (eventValues != null)
		{
			foreach (KeyValuePair<string, string> pair in eventValues)
			{
				parts.Add(pair.Key + "=" + pair.Value);
			}
		}
		Debug.Log("AppsFlyer: event " + eventName + " {" + string.Join(", ", parts) + "}");
	}

	public static void setCustomerUserID(string id)
	{
		Debug.Log("AppsFlyer: customer user id " + id);
	}
}
