using System;
using System.Collections.Generic;
using FairyGUI;
using Object = UnityEngine.Object;

/// <summary>
/// Counts the users of each UI package: a package is added to FairyGUI by its first user and
/// removed when its last user lets it go, so windows and scenes that share a package (CommonUI,
/// for one) do not pull it from under each other.
/// </summary>
public class CacheManager
{
	private static CacheManager _instance;
	public static CacheManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new CacheManager();
			}
			return _instance;
		}
	}

	private Dictionary<string, int> _packageCounts = new Dictionary<string, int>();

	/// <summary>
	/// Packages load at once from their view files, so a callback runs before this returns.
	/// </summary>
	public static void AddPackage(string name, Action<Object> callback = null)
	{
		Dictionary<string, int> counts = Instance._packageCounts;
		int count;
		counts.TryGetValue(name, out count);
		if (count == 0)
		{
			UIPackage.AddPackage(name);
		}
		counts[name] = count + 1;
		if (callback != null)
		{
			callback(null);
		}
	}

	public static void RemovePackage(string name)
	{
		Dictionary<string, int> counts = Instance._packageCounts;
		int count;
		if (!counts.TryGetValue(name, out count))
		{
			return;
		}
		if (count > 1)
		{
			counts[name] = count - 1;
			return;
		}
		counts.Remove(name);
		UIPackage.RemovePackage(name);
	}

	/// <summary>
	/// Packages keep the texts of the language they were added in: each package in use is added
	/// again, so what is created from now on reads the current language.
	/// </summary>
	public void CleanLanguageCaches()
	{
		foreach (string name in new List<string>(_packageCounts.Keys))
		{
			UIPackage.RemovePackage(name);
			UIPackage.AddPackage(name);
		}
	}
}
