using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// The game's modules, listed in res/config/modules.json: "datas" maps a module name to its
/// saved-data handler (a DataHandler), "configs" a module name to the handler of its data file.
/// </summary>
public class ModuleManager : ConfigHandler<ModuleManager>
{
	public Dictionary<string, IDataHandler> moduleDatas { get; private set; }
	public Dictionary<string, IConfigHandler> moduleConfigs { get; private set; }

	public ModuleManager()
	{
		_configRelativeURL = "config/modules.json";
		moduleDatas = new Dictionary<string, IDataHandler>();
		moduleConfigs = new Dictionary<string, IConfigHandler>();
	}

	protected override void OnConfigLoaded()
	{
		moduleDatas = new Dictionary<string, IDataHandler>();
		foreach (KeyValuePair<string, object> kv in DictionaryConvert.dictionaryValue(_config, "datas"))
		{
			moduleDatas[kv.Key] = (IDataHandler)HandlerOf(kv.Value.toString());
		}

		moduleConfigs = new Dictionary<string, IConfigHandler>();
		foreach (KeyValuePair<string, object> kv in DictionaryConvert.dictionaryValue(_config, "configs"))
		{
			moduleConfigs[kv.Key] = (IConfigHandler)HandlerOf(kv.Value.toString());
		}
	}

	/// <summary>
	/// The Instance of the handler class of that name (ConfigHandler or DataHandler).
	/// </summary>
	private static object HandlerOf(string className)
	{
		Type type = DataUtils.getType(className);
		PropertyInfo instance = type.GetProperty("Instance", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
		return instance.GetValue(null);
	}

	/// <summary>
	/// Clears every module's saved data, on disk at once.
	/// </summary>
	public void DropDB()
	{
		foreach (IDataHandler handler in moduleDatas.Values)
		{
			handler.DropDB();
		}
		PlayerPrefsUtils.ForceSave();
	}

	/// <summary>
	/// Every module reads its state back from its saved data.
	/// </summary>
	public void ReloadGameData()
	{
		foreach (IDataHandler handler in moduleDatas.Values)
		{
			handler.ReloadData();
		}
	}

	/// <summary>
	/// The language changed: every data file is read again, so localized data follows.
	/// </summary>
	public void ChangeLanguage()
	{
		foreach (IConfigHandler handler in moduleConfigs.Values)
		{
			handler.LoadConfig();
		}
	}
}
