using System.Collections.Generic;

/// <summary>
/// The player's level and experience (table "user"); the level table is res/config/levels.json
/// (level -> { needExp: experience to reach the next level }).
/// </summary>
public class UserDataHandler : DataHandler<UserDataHandler>
{
	public GameUserData GameUserData { get; private set; }

	protected override void OnInit()
	{
		_tableName = "user";
		_configRelativeURL = "config/levels.json";
		ReloadData();
	}

	public Dictionary<string, object> GetUserLevelConfig()
	{
		if (_config == null)
		{
			LoadConfig();
		}
		return _config;
	}

	public override void ReloadData()
	{
		base.ReloadData();
		GameUserData = new GameUserData();
		GameUserData.ReloadData(_userData);
	}

	public override void DropDB()
	{
		base.DropDB();
		GameUserData = new GameUserData();
	}

	public override void SaveCacheData()
	{
		_userData["level"] = GameUserData.userLevel;
		_userData["exp"] = GameUserData.exp;
		base.SaveCacheData();
	}
}
