// Stand-in for the Unity engine: Resources, over the registered prefabs and the files under res/.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// A path names a prefab registered with Player.RegisterPrefab, else a file under
	/// &lt;base dir&gt;/res/ (given with or without its extension): an image is a blank Texture2D,
	/// anything else a TextAsset. Null when nothing of the asked type is there.
	/// </summary>
	public static class Resources
	{
		private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return Load(path, typeof(Object));
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path, typeof(T)) as T;
		}

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (string.IsNullOrEmpty(path))
			{
				return null;
			}
			GameObject prefab = Player.PrefabAsset(path);
			if (prefab != null)
			{
				if (systemTypeInstance.IsAssignableFrom(typeof(GameObject)))
				{
					return prefab;
				}
				return typeof(Component).IsAssignableFrom(systemTypeInstance) ? prefab.GetComponent(systemTypeInstance) : null;
			}
			string file = FindFile(path);
			if (file == null)
			{
				return null;
			}
			if (!loaded.TryGetValue(file, out Object asset))
			{
				asset = IsImage(file) ? (Object)Texture2D.Blank(file) : new TextAsset(File.ReadAllBytes(file));
				asset.name = Path.GetFileNameWithoutExtension(file);
				loaded[file] = asset;
			}
			return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
		}

		/// <summary>Forgets the loaded files (objects still referenced stay usable); done on the next frame.</summary>
		public static AsyncOperation UnloadUnusedAssets()
		{
			loaded.Clear();
			return Player.NextFrameOperation();
		}

		private static string FindFile(string path)
		{
			string full = Path.Combine(AppContext.BaseDirectory, "res", path.Replace('\\', '/').TrimStart('/'));
			if (File.Exists(full))
			{
				return full;
			}
			string directory = Path.GetDirectoryName(full);
			if (!Directory.Exists(directory))
			{
				return null;
			}
			string[] files = Directory.GetFiles(directory, Path.GetFileName(full) + ".*");
			Array.Sort(files, StringComparer.Ordinal);
			return files.Length > 0 ? files[0] : null;
		}

		private static bool IsImage(string file)
		{
			string extension = Path.GetExtension(file).ToLowerInvariant();
			return extension == ".png" || extension == ".jpg" || extension == ".jpeg";
		}
	}
}
