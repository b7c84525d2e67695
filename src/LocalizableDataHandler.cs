using System.Collections.Generic;
using System.IO;
using FairyGUI;
using FairyGUI.Utils;

/// <summary>
/// The localized strings: the offered languages come from res/config/languages.json, the
/// strings of the current language (Common.GetCurrentLanguage) from
/// res/Localizable/Localizable-&lt;code&gt;.json (key -> text).
/// </summary>
public class LocalizableDataHandler : ConfigHandler<LocalizableDataHandler>
{
	private List<LocalizableConfig> _languages;
	private Dictionary<string, object> _strings;

	public LocalizableDataHandler()
	{
		_configRelativeURL = "config/languages.json";
	}

	protected override void OnConfigLoaded()
	{
		_languages = new List<LocalizableConfig>();
		foreach (object item in _config.listValue("languages"))
		{
			Dictionary<string, object> language = item as Dictionary<string, object>;
			_languages.Add(new LocalizableConfig() { Title = language.stringValue("Title"), FileName = language.stringValue("FileName") });
		}
		ReloadCurrentLocalizable();
	}

	/// <summary>
	/// The text for key in the current language (the key itself when it has none), upper-cased
	/// when asked.
	/// </summary>
	public string LocalizedStringForKey(string key, bool toUpper)
	{
		if (_strings == null)
		{
			ReloadCurrentLocalizable();
		}
		string text = _strings.stringValue(key, key);
		return toUpper ? text.ToUpperInvariant() : text;
	}

	/// <summary>
	/// A List&lt;LocalizableConfig&gt;.
	/// </summary>
	public object GetLanguageList()
	{
		if (_languages == null)
		{
			LoadConfig();
		}
		return _languages;
	}

	/// <summary>
	/// Reads the strings of the current language.
	/// </summary>
	public void ReloadCurrentLocalizable()
	{
		_strings = FileUtils.LoadJson("Localizable/" + Common.GetCurrentLocalizedFileName()) as Dictionary<string, object>;
	}

	/// <summary>
	/// The views take their texts from FairyGUI's strings source,
	/// res/Localizable/LocalizableXML-&lt;code&gt;.xml; a language without one keeps the views' own.
	/// </summary>
	public void ReloadFairyLocalizable()
	{
		string file = FileUtils.ResPath("Localizable/" + Common.GetLocalizedFileNameWithXML());
		UIPackage.SetStringsSource(new XML(File.Exists(file) ? File.ReadAllText(file) : "<resources/>"));
	}
}
