// Stand-in for the Unity engine: PlayerPrefs, kept in a JSON file under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
	/// <summary>
	/// Keys of three kinds (int, float, string); a key holds one kind at a time, and a Get of another
	/// kind gives the default. The file (PlayerPrefs.json) is read on first use and written by Save,
	/// which the player also does on pause and on quit.
	/// </summary>
	public static class PlayerPrefs
	{
		private sealed class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		private static readonly JsonSerializerOptions options = new JsonSerializerOptions
		{
			NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals
		};

		private static Store store;

		private static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		private static Store Data
		{
			get
			{
				if (store == null)
				{
					string path = FilePath;
					store = File.Exists(path) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(path), options) : new Store();
				}
				return store;
			}
		}

		public static string GetString(string key, string defaultValue = "")
		{
			return Data.strings.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			DeleteKey(key);
			Data.strings[key] = value;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			return Data.ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			DeleteKey(key);
			Data.ints[key] = value;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return Data.floats.TryGetValue(key, out float value) ? value : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			DeleteKey(key);
			Data.floats[key] = value;
		}

		public static bool HasKey(string key)
		{
			return Data.ints.ContainsKey(key) || Data.floats.ContainsKey(key) || Data.strings.ContainsKey(key);
		}

		public static void DeleteKey(string key)
		{
			Data.ints.Remove(key);
			Data.floats.Remove(key);
			Data.strings.Remove(key);
		}

		public static void DeleteAll()
		{
			store = new Store();
		}

		/// <summary>Writes the prefs to the file (a temporary file first, then moved over it).</summary>
		public static void Save()
		{
			if (store == null)
			{
				return;
			}
			string path = FilePath;
			string temporary = path + ".tmp";
			File.WriteAllText(temporary, JsonSerializer.Serialize(store, options));
			File.Move(temporary, path, true);
		}
	}
}
