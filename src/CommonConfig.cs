using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// The build's switches and addresses. Each setting comes from the environment variable
/// GAME_&lt;name&gt; if set, else from res/settings.json, else a development default (test tool on,
/// skip-guide prompt, FPS display and production off).
/// </summary>
public static class CommonConfig
{
	public static string AvatarUrl;
	public static string Device;
	public static string GetIPInfoURL;
	public static string MobileRegionJson;
	public static int TimeZone;
	public static bool canShowFPS;
	public static bool canSkipGuide;
	public static bool supportTestTool;

	private static Dictionary<string, object> _settings;

	static CommonConfig()
	{
		string path = FileUtils.ResPath("settings.json");
		_settings = File.Exists(path) ? FileUtils.LoadJson("settings.json") as Dictionary<string, object> : null;

		supportTestTool = Setting("supportTestTool", "true").toBool();
		canSkipGuide = Setting("canSkipGuide", "false").toBool();
		canShowFPS = Setting("canShowFPS", "false").toBool();
	}

	private static string Setting(string name, string defaultValue)
	{
		string value = Environment.GetEnvironmentVariable("GAME_" + name);
		if (value != null)
		{
			return value;
		}
		return DictionaryConvert.stringValue(_settings, name, defaultValue);
	}

	/// <summary>
	/// Sets the service addresses from the settings.
	/// </summary>
	public static void InitServerUrl()
	{
		GetIPInfoURL = Setting("ipInfoUrl", "http://127.0.0.1:8080/ipinfo");
		AvatarUrl = Setting("avatarUrl", "http://127.0.0.1:8080/avatar/");
	}

	public static string GetChannel()
	{
		return Setting("channel", "develop");
	}

	public static string GetReviewUrl()
	{
		return Setting("reviewUrl", "http://127.0.0.1:8080/review");
	}

	public static bool IsProduction()
	{
		return Setting("production", "false").toBool();
	}
}
