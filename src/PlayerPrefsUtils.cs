using UnityEngine;

/// <summary>
/// The game's access to PlayerPrefs: writes go to PlayerPrefs at once and are flushed to disk
/// once a frame (Update) or right away (ForceSave).
/// </summary>
public static class PlayerPrefsUtils
{
	private static bool _dirty;

	public static string GetString(string key)
	{
		return PlayerPrefs.HasKey(key) ? PlayerPrefs.GetString(key) : null;
	}

	public static void SetString(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
		_dirty = true;
	}

	public static void DeleteKey(string key)
	{
		PlayerPrefs.DeleteKey(key);
		_dirty = true;
	}

	public static void ForceSave()
	{
		PlayerPrefs.Save();
		_dirty = false;
	}

	/// <summary>
	/// Called every frame; saves only when something was written since the last save.
	/// </summary>
	public static void Update()
	{
		if (_dirty)
		{
			ForceSave();
		}
	}
}
