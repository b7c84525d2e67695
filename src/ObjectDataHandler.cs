/*
 * Reads the objects config into ObjectConfig entries by key; GetObjectConfig loads the config
 * first when it has not been loaded yet.
 */
using System.Collections.Generic;

/// <summary>
/// The game's objects, from res/config/objects.json (key -> { type, icon }).
/// </summary>
public class ObjectDataHandler : ConfigHandler<ObjectDataHandler>
{
	private Dictionary<string, ObjectConfig> _objects = new Dictionary<string, ObjectConfig>();

	public ObjectDataHandler()
	{
		_configRelativeURL = "config/objects.json";
	}

	protected override void OnConfigLoaded()
	{
		// A new dictionary drops entries from an earlier load, so a reload keeps no stale keys.
		_objects = new Dictionary<string, ObjectConfig>();
		foreach (KeyValuePair<string, object> kv in _config)
		{
			// Each value must be a JSON object, or this cast throws.
			Dictionary<string, object> item = (Dictionary<string, object>)kv.Value;
			_objects[kv.Key] = new ObjectConfig() { Key = kv.Key, Type = item.stringValue("type", ""), Icon = item.stringValue("icon", "") };
		}
	}

	/// <summary>
	/// Null for an unknown key.
	/// </summary>
	public ObjectConfig GetObjectConfig(string key)
	{
		if (!configLoaded)
		{
			LoadConfig();
		}
		return _objects.objectValue(key);
	}
}
