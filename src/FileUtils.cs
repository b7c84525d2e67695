using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Loading of the game's assets (through Resources) and of its data files under res/.
/// </summary>
public class FileUtils
{
	/// <summary>
	/// fileName carries its extension ("AudioController.prefab"); Resources paths go without it.
	/// </summary>
	public T LoadFromFile<T>(string fileName) where T : Object
	{
		string path = Path.ChangeExtension(fileName, null);
		return Resources.Load(path, typeof(T)) as T;
	}

	/// <summary>
	/// The full path of a data file given relative to res/.
	/// </summary>
	public static string ResPath(string relativeURL)
	{
		return Path.Combine(AppContext.BaseDirectory, "res", relativeURL);
	}

	/// <summary>
	/// A JSON data file under res/ as plain values (see JsonParse).
	/// </summary>
	public static object LoadJson(string relativeURL)
	{
		return JsonParse.DeserializeObject<object>(File.ReadAllText(ResPath(relativeURL)));
	}
}
