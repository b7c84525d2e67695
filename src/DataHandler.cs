using System.Collections.Generic;

/// <summary>
/// A process-wide handler of one saved table: _userData is kept as JSON in PlayerPrefs under
/// _tableName (prefixed by DataHandlerUtils.ExtraPrefix). A handler may also have a data file
/// under res/ (_configRelativeURL), read by LoadConfig into _config.
/// </summary>
public class DataHandler<T> : SingletonData<T>, IDataHandler, IConfigHandler where T : new()
{
	protected Dictionary<string, object> _userData = new Dictionary<string, object>();
	protected string _configRelativeURL;
	protected string _tableName;
	protected Dictionary<string, object> _config;

	public bool configLoaded { get; protected set; }

	private string prefsKey
	{
		get { return DataHandlerUtils.ExtraPrefix + _tableName; }
	}

	/// <summary>
	/// Empties the table and its saved copy.
	/// </summary>
	public virtual void DropDB()
	{
		_userData = new Dictionary<string, object>();
		PlayerPrefsUtils.DeleteKey(prefsKey);
	}

	public void SaveUserData()
	{
		PlayerPrefsUtils.SetString(prefsKey, JsonParse.SerializeObject(_userData));
	}

	public void ReloadUserData()
	{
		string json = PlayerPrefsUtils.GetString(prefsKey);
		_userData = string.IsNullOrEmpty(json) ? null : JsonParse.DeserializeObject<object>(json) as Dictionary<string, object>;
		if (_userData == null)
		{
			_userData = new Dictionary<string, object>();
		}
	}

	/// <summary>
	/// Null when the key is absent.
	/// </summary>
	public object GetUserData(string key)
	{
		object value;
		return _userData.TryGetValue(key, out value) ? value : null;
	}

	public void SetUserData(string key, object value)
	{
		_userData[key] = value;
		SaveUserData();
	}

	public void DelUserData(string key)
	{
		if (_userData.Remove(key))
		{
			SaveUserData();
		}
	}

	/// <summary>
	/// Writes the handler's in-memory state into the table and saves it; subclasses that keep
	/// state outside _userData copy it in first.
	/// </summary>
	public virtual void SaveCacheData()
	{
		SaveUserData();
	}

	/// <summary>
	/// Reads the table again; subclasses rebuild their in-memory state from it.
	/// </summary>
	public virtual void ReloadData()
	{
		ReloadUserData();
	}

	/// <summary>
	/// Reads the data file, if the handler has one.
	/// </summary>
	public virtual void LoadConfig()
	{
		if (_configRelativeURL != null)
		{
			_config = FileUtils.LoadJson(_configRelativeURL) as Dictionary<string, object>;
		}
		configLoaded = true;
	}
}
