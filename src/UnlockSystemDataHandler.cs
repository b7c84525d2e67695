using System.Collections.Generic;
using GameLib.NotificationCenter;

/// <summary>
/// Which game systems are open (table "unlockSystem": module -> true); the systems and their
/// levels come from res/config/unlockSystems.json (module -> { level }).
/// </summary>
public class UnlockSystemDataHandler : DataHandler<UnlockSystemDataHandler>
{
	protected override void OnInit()
	{
		_tableName = "unlockSystem";
		_configRelativeURL = "config/unlockSystems.json";
		ReloadUserData();
	}

	private bool isUnlocked(string module)
	{
		return GetUserData(module).toBool();
	}

	/// <summary>
	/// Opens every system whose level is reached and that is not open yet, posting "UnlockSystem"
	/// for each (Source: the module, UserInfo: its UnlockSystemData). The caller saves.
	/// </summary>
	public void checkUnlockSystemByLevel(int level)
	{
		if (_config == null)
		{
			LoadConfig();
		}

		foreach (KeyValuePair<string, object> kv in _config)
		{
			UnlockSystemData data = new UnlockSystemData()
			{
				module = kv.Key,
				level = (kv.Value as Dictionary<string, object>).intValue("level"),
			};
			if (data.level > level || isUnlocked(data.module))
			{
				continue;
			}
			_userData[data.module] = true;
			NotificationCenter.Default.Post("UnlockSystem", data.module, data);
		}
	}
}
