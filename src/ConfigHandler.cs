using System.Collections.Generic;

/// <summary>
/// A process-wide handler of a data file under res/ (_configRelativeURL, JSON). Instance is made
/// on first use and OnInit runs once; LoadConfig reads the file into _config.
/// </summary>
public class ConfigHandler<T> : SingletonData<T>, IConfigHandler where T : new()
{
	protected string _configRelativeURL;
	protected Dictionary<string, object> _config;

	public bool configLoaded { get; protected set; }

	public virtual void LoadConfig()
	{
		_config = FileUtils.LoadJson(_configRelativeURL) as Dictionary<string, object>;
		OnConfigLoaded();
		configLoaded = true;
	}

	/// <summary>
	/// Runs after _config has been read.
	/// </summary>
	protected virtual void OnConfigLoaded()
	{
	}
}
