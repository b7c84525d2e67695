/*
 * Reads typed values out of loosely typed dictionaries. objectValue returns the stored value, or
 * the type's default when the dictionary is null or lacks the key, and each typed reader converts
 * that result through ObjectConvert.
 */
using System.Collections.Generic;

/// <summary>
/// Typed reads of loosely typed dictionaries (JSON, saved data); a missing key gives the type's
/// empty value or the default given.
/// </summary>
public static class DictionaryConvert
{
	public static bool isEmpty<K, V>(Dictionary<K, V> dict)
	{
		// A null dictionary counts as empty.
		return dict == null || dict.Count == 0;
	}

	/// <summary>
	/// Copies other's entries into dict, replacing those with the same key.
	/// </summary>
	public static void addEntriesFromDictionary<K, V>(Dictionary<K, V> dict, Dictionary<K, V> other)
	{
		// A null other throws here.
		foreach (KeyValuePair<K, V> kv in other)
		{
			dict[kv.Key] = kv.Value;
		}
	}

	public static List<V> getValuesList<K, V>(Dictionary<K, V> dict)
	{
		return new List<V>(dict.Values);
	}

	public static V objectValue<K, V>(this Dictionary<K, V> dict, K key)
	{
		V value;
		return dict != null && dict.TryGetValue(key, out value) ? value : default(V);
	}

	public static int intValue<K, V>(this Dictionary<K, V> dict, K key)
	{
		return ObjectConvert.toInt(objectValue(dict, key));
	}

	public static float floatValue<K, V>(this Dictionary<K, V> dict, K key, float defaultValue = 0)
	{
		object value = objectValue(dict, key);
		// The default is used only for a missing key or a stored null. With defaultValue 1, an
		// absent key gives 1, while a stored 0 gives 0.
		return value == null ? defaultValue : ObjectConvert.toFloat(value);
	}

	public static double doubleValue<K, V>(this Dictionary<K, V> dict, K key)
	{
		return ObjectConvert.toDouble(objectValue(dict, key));
	}

	public static bool boolValue<K, V>(this Dictionary<K, V> dict, K key)
	{
		return ObjectConvert.toBool(objectValue(dict, key));
	}

	public static string stringValue<K, V>(this Dictionary<K, V> dict, K key, string defaultValue = null)
	{
		object value = objectValue(dict, key);
		// CommonConfig passes a null _settings when settings.json is absent, so every setting then
		// falls back to its default here.
		return value == null ? defaultValue : ObjectConvert.toString(value);
	}

	public static List<object> listValue<K, V>(this Dictionary<K, V> dict, K key)
	{
		// A value that is present but is not a List<object> also gives null.
		return objectValue(dict, key) as List<object>;
	}

	public static Dictionary<string, object> dictionaryValue<K, V>(this Dictionary<K, V> dict, K key)
	{
		return objectValue(dict, key) as Dictionary<string, object>;
	}
}
