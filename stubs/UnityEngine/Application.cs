// Stand-in for the Unity engine: Application, settings from the environment with defaults.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The env var UNITY_APP_VERSION, else "1.0.0".</summary>
		public static string version
		{
			get { return Environment.GetEnvironmentVariable("UNITY_APP_VERSION") ?? "1.0.0"; }
		}

		/// <summary>The env var UNITY_PERSISTENT_DATA_PATH, else &lt;base dir&gt;/persistent; made if missing.</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty(path))
				{
					path = Path.Combine(AppContext.BaseDirectory, "persistent");
				}
				Directory.CreateDirectory(path);
				return path;
			}
		}

		public static string dataPath
		{
			get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); }
		}

		/// <summary>As in the editor: &lt;dataPath&gt;/StreamingAssets, a plain folder path.</summary>
		public static string streamingAssetsPath
		{
			get { return dataPath + "/StreamingAssets"; }
		}

		/// <summary>The env var UNITY_SYSTEM_LANGUAGE (a SystemLanguage name), else English.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string name = Environment.GetEnvironmentVariable("UNITY_SYSTEM_LANGUAGE");
				SystemLanguage language;
				if (!string.IsNullOrEmpty(name) && Enum.TryParse(name, true, out language))
				{
					return language;
				}
				return SystemLanguage.English;
			}
		}

		public static int targetFrameRate { get; set; } = -1;

		/// <summary>OnApplicationQuit to every behaviour, the prefs saved, then Player.HasQuit.</summary>
		public static void Quit()
		{
			Player.Quit();
		}

		/// <summary>No browser here: the URL is logged.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}
	}
}
