// Stand-in for the Facebook SDK: init, app activation and app events (logged); never signed in.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace Facebook.Unity
{
	public sealed class FB
	{
		public static bool IsInitialized { get; private set; }

		/// <summary>No one signs in on this machine.</summary>
		public static bool IsLoggedIn
		{
			get { return false; }
		}

		/// <summary>Initializes the SDK, then calls onInitComplete.</summary>
		public static void Init(InitDelegate onInitComplete = null, HideUnityDelegate onHideUnity = null, string authResponse = null)
		{
			IsInitialized = true;
			Debug.Log("Facebook: initialized");
			if (onInitComplete != null)
			{
				onInitComplete();
			}
		}

		public static void ActivateApp()
		{
			Debug.Log(IsInitialized ? "Facebook: app activated" : "Facebook: ActivateApp before Init ignored");
		}

		/// <summary>Writes "Facebook: app event name {a=1, b=x}".</summary>
		public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
		{
			List<string> parts = new List<string>();
			if (valueToSum.HasValue)
			{
				parts.Add("_valueToSum=" + valueToSum.Value.ToString(CultureInfo.InvariantCulture));
			}
			if (parameters != null)
			{
				foreach (KeyValuePair<string, object> pair in parameters)
				{
					parts.Add(pair.Key + "=" + System.Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
				}
			}
			Debug.Log("Facebook: app event " + logEvent + " {" + string.Join(", ", parts) + "}");
		}
	}
}
