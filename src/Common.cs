/*
 * Static helpers shared across the game: logging, typed access to the user-defaults store,
 * language choice, font sizing, version comparison, weighted random picks, render sorting layers,
 * streaming-asset reading and clipboard access. Every user-defaults helper goes through
 * DataHandler<UserDefaultsDataHandler>.Instance, and the language and switch helpers build on
 * them, so their values persist in that store under the given keys. GetCurrentLanguage reads and
 * rewrites two keys, AppLanguage and SysLanguage, so that it follows changes in the device
 * language.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using FairyGUI;

/// <summary>
/// 游戏通用
///
/// </summary>
public sealed class Common
{

    #region 常量

    /// <summary>
    /// Key for the language the app shows; SysLanguage stores the device language seen at the last
    /// check.
    /// </summary>
    public const string AppLanguage = "AppLanguage";
    public const string SysLanguage = "SysLanguage";
    //高亮层级
    public const string HighlightLayer = "21";

    /// <summary>
    /// The layer values are passed to ChangeGraphicsLayer, which uses them as sorting layer names.
    /// </summary>
    public const string AllHighlightLayer = "30";

    //语言环境
    public const string LanguageZH = "zh_CN";
    public const string LanguageEN = "en";
    public const string LanguageDE = "de";
    public const string LanguageES = "es";
    public const string LanguagePT = "pt";
    public const string LanguageFR = "fr";

    //需要动态改变assetbundle 内部图片的ios设备
    public const string IPhone10Name3 = "iPhone10,3";
    public const string IPhone10Name6 = "iPhone10,6";
    public const string IPhone11Name8 = "iPhone11,8";
    public const string IPhone11Name2 = "iPhone11,2";
    public const string IPhone11Name4 = "iPhone11,4";
    public const string IPhone11Name6 = "iPhone11,6";
    /// <summary>
    /// CheckIsIPhone10 matches SystemInfo.deviceModel against these identifiers.
    /// </summary>
    public static List<string> IPhoneDeviceTypeList = new List<string>()
    {
        IPhone10Name3,IPhone10Name6,IPhone11Name8,IPhone11Name2,IPhone11Name4,IPhone11Name6
    };

    /// <summary>
    /// GetCurrentLanguage replaces any stored language that is not in this list with English.
    /// </summary>
    public static List<string> LanguageList = new List<string>()
    {
        LanguageZH,LanguageEN,LanguageDE,LanguageES,LanguagePT,LanguageFR,
    };
    #endregion

    public Common()
    {
    }

    #region LOG 相关

    /// <summary>
    /// 统一日志输出
    /// </summary>
    /// <param name="log">Log.</param>
    public static void Log(string log)
    {
        // Every message gets the same fixed prefix, so game logs can be told apart in the console.
        Debug.Log("*************** game log " + log);
    }

    /// <summary>
    /// 观察具体属性的变化 (发布版本是隐藏输出)
    /// </summary>
    /// <param name="log">Log.</param>
    public static void PropertyTestLog(string log)
    {
        // CommonConfig.IsProduction decides; production builds log nothing here.
        if (CommonConfig.IsProduction())
            return;
        // The seconds since startup are appended straight after the text, with no separator, so
        // successive logs show when each change happened.
        Debug.Log(log + Time.realtimeSinceStartup);
    }

    #endregion

    /// <summary>
    /// 打印对象属性为json 字符串
    /// </summary>
    /// <param name="data">Data.</param>
    public static void PrintDataToJsonString(object data)
    {
        // Serializes the object with JsonParse and logs the result in one line.
        string str = JsonParse.SerializeObject(data);
        Debug.Log("PrintDataToJsonString string:" + str + string.Empty);
    }

    #region IPhone 版本号获取

    public static bool CheckIsIPhone10()
    {
        Debug.Log("SystemInfo.deviceModel " + SystemInfo.deviceModel);
        // Only exact, case-sensitive matches count.
        return IPhoneDeviceTypeList.Contains(SystemInfo.deviceModel);
    }

    #endregion

    #region code auto adaptation function

    /// <summary>
    /// Applied to every result of FontSizeCompute, so sizes come out 20% larger than the plain
    /// scaling.
    /// </summary>
    private const double fontSizeRevise = 1.2; //解决不同语言相同设置下，字体大小相差不大的CCSCALEFIT问题

    /// <summary>
    /// 调整字号
    /// </summary>
    /// <returns>The font size.</returns>
    /// <param name="str">字符串内容</param>
    /// <param name="maxFontSize">最大字体</param>
    /// <param name="maxLength">最大长度</param>
    public static int FontSizeCompute(string str, float maxFontSize, int maxLength)
    {
        // Throws NullReferenceException on a null string.
        int length = str.Length;
        float fontSize;
        if (length <= maxLength)
        {
            fontSize = maxFontSize;
        }
        else
        {
            // The size shrinks in proportion to the overflow. Example: maxFontSize 30, maxLength
            // 10 and 20 characters give 30*10/20 = 15, then 15*1.2 = 18.
            fontSize = maxFontSize * maxLength / length;
        }
        // Rounds to the nearest integer; Math.Round on a double rounds halves to even, so 12.5
        // becomes 12.
        return (int)Math.Round(fontSize * fontSizeRevise, 0);
    }
    #endregion

    #region UserDefaults 操作方法

    /// <summary>
    /// 判断UserDefaults是否包含指定键
    /// </summary>
    /// <returns><c>true</c>, if user defaults was containsed, <c>false</c> otherwise.</returns>
    /// <param name="key">Key.</param>
    public static bool ContainsUserDefaults(string key)
    {
        object obj = DataHandler<UserDefaultsDataHandler>.Instance.GetUserData(key);
        // A key stored with a null value also counts as absent.
        return obj != null;
    }

    /// <summary>
    /// 删除UserDefaults相关联的对象
    /// </summary>
    /// <param name="key">Key.</param>
    public static void RemoveObjectFromUserDefaults(string key)
    {
        DataHandler<UserDefaultsDataHandler>.Instance.DelUserData(key);
    }

    /// <summary>
    /// 设置字符串到UserDefaults
    /// </summary>
    /// <param name="value">Value.</param>
    /// <param name="key">Key.</param>
    public static void SetStringToUserDefaults(string value, string key)
    {
        // These setters take (value, key), while the store takes (key, value).
        DataHandler<UserDefaultsDataHandler>.Instance.SetUserData(key, value);
    }

    /// <summary>
    /// 从UserDefaults中获取字符串
    /// </summary>
    /// <returns>The from user defaults.</returns>
    /// <param name="key">Key.</param>
    public static string StringFromUserDefaults(string key)
    {
        // Conversion of missing or mismatched values is left to ObjectConvert.
        return ObjectConvert.toString(DataHandler<UserDefaultsDataHandler>.Instance.GetUserData(key));
    }

    /// <summary>
    /// 设置布尔到UserDefaults
    /// </summary>
    /// <param name="value">Value.</param>
    /// <param name="key">Key.</param>
    public static void SetBoolToUserDefaults(bool value, string key)
    {
        DataHandler<UserDefaultsDataHandler>.Instance.SetUserData(key, value);
    }

    /// <summary>
    /// 从UserDefaults中获取布尔
    /// </summary>
    /// <returns>The from user defaults.</returns>
    /// <param name="key">Key.</param>
    public static bool BoolFromUserDefaults(string key)
    {
        // The typed getters convert whatever object is stored; none of them check that the key
        // exists.
        return ObjectConvert.toBool(DataHandler<UserDefaultsDataHandler>.Instance.GetUserData(key));
    }

    /// <summary>
    /// 设置整型到UserDefaults
    /// </summary>
    /// <param name="value">Value.</param>
    /// <param name="key">Key.</param>
    public static void SetIntegerToUserDefaults(int value, string key)
    {
        DataHandler<UserDefaultsDataHandler>.Instance.SetUserData(key, value);
    }

    /// <summary>
    /// 从UserDefaults中获取整型
    /// </summary>
    /// <returns>The from user defaults.</returns>
    /// <param name="key">Key.</param>
    public static int IntegerFromUserDefaults(string key)
    {
        return ObjectConvert.toInt(DataHandler<UserDefaultsDataHandler>.Instance.GetUserData(key));
    }

    /// <summary>
    /// 设置浮点到UserDefaults
    /// </summary>
    /// <param name="value">Value.</param>
    /// <param name="key">Key.</param>
    public static void SetFloatToUserDefaults(float value, string key)
    {
        DataHandler<UserDefaultsDataHandler>.Instance.SetUserData(key, value);
    }

    /// <summary>
    /// 从UserDefaults中获取浮点
    /// </summary>
    /// <returns>The from user defaults.</returns>
    /// <param name="key">Key.</param>
    public static float FloatFromUserDefaults(string key)
    {
        return ObjectConvert.toFloat(DataHandler<UserDefaultsDataHandler>.Instance.GetUserData(key));
    }

    /// <summary>
    /// 设置对象到UserDefaults
    /// </summary>
    /// <param name="value">Value.</param>
    /// <param name="key">Key.</param>
    public static void SetObjectToUserDefaults(object value, string key)
    {
        DataHandler<UserDefaultsDataHandler>.Instance.SetUserData(key, value);
    }

    /// <summary>
    /// 从UserDefaults中获取对象
    /// </summary>
    /// <returns>The from user defaults.</returns>
    /// <param name="key">Key.</param>
    public static object ObjectFromUserDefaults(string key)
    {
        // Returns the stored object itself, with no conversion.
        return DataHandler<UserDefaultsDataHandler>.Instance.GetUserData(key);
    }
    #endregion

    #region LANGUAGE

    /// <summary>
    /// 存储当前语言
    /// </summary>
    /// <param name="language">Language.</param>
    public static void SetCurrentLanguage(string language)
    {
        SetStringToUserDefaults(language, Common.AppLanguage);
    }

    /// <summary>
    /// 存储系统语言
    /// </summary>
    /// <param name="language">Language.</param>
    public static void SetSystemLanguage(string language)
    {
        SetStringToUserDefaults(language, Common.SysLanguage);
    }

    public static string GetCurrentLanguage()
    {
        string currentAppLanguage = Common.StringFromUserDefaults(Common.AppLanguage);
        string currentSystemLanguage = getCurrentSystemLanguage();
        string preSystemLanguage = Common.StringFromUserDefaults(Common.SysLanguage);

        // First run: records the device language without changing the app language.
        if (string.IsNullOrEmpty(preSystemLanguage))
        {
            preSystemLanguage = currentSystemLanguage;
            SetSystemLanguage(preSystemLanguage);
        }
        else if (preSystemLanguage != currentSystemLanguage)
        {
            // The device language changed since the last check, so both keys follow it and
            // override any language the user picked. Example: stored en with the device now
            // Chinese makes both zh_CN.
            preSystemLanguage = currentSystemLanguage;
            SetSystemLanguage(preSystemLanguage);

            currentAppLanguage = currentSystemLanguage;
            SetCurrentLanguage(currentAppLanguage);
        }

        // An empty app language falls back to the device language.
        if (string.IsNullOrEmpty(currentAppLanguage))
        {
            currentAppLanguage = currentSystemLanguage;
            SetCurrentLanguage(currentAppLanguage);
        }
        else if (!LanguageList.Contains(currentAppLanguage))
        {
            // A stored value outside LanguageList, such as one written through SetCurrentLanguage,
            // is replaced with English and saved.
            currentAppLanguage = LanguageEN;
            SetCurrentLanguage(currentAppLanguage);
        }

        Log("currentLanguage " + currentAppLanguage);

        return currentAppLanguage;
    }

    /// <summary>
    /// Reduces the device language to LanguageZH or LanguageEN only, so other listed languages
    /// reach the app only through SetCurrentLanguage.
    /// </summary>
    private static string getCurrentSystemLanguage()
    {
        string systemLanguage = string.Empty;
        string currentSystemLanguage = string.Empty;
        try
        {
            systemLanguage = Application.systemLanguage.ToString();
        }
        catch (Exception e)
        {
            // A failure is only logged and leaves systemLanguage at its initial value.
            Debug.Log("error " + e);
        }

        // A substring match of the enum name against SystemLanguage.Chinese converted by
        // ObjectConvert.toString; any name containing that text maps to zh_CN, and everything else
        // maps to en.
        if (systemLanguage.Contains(ObjectConvert.toString(SystemLanguage.Chinese)))
        {
            currentSystemLanguage = LanguageZH;
        }
        else
        {
            currentSystemLanguage = LanguageEN;
        }

        return currentSystemLanguage;
    }

    /// <summary>
    /// Calls GetCurrentLanguage, so it may also write the language keys.
    /// </summary>
    public static bool IsChineseLanguage()
    {
        return GetCurrentLanguage() == LanguageZH;
    }

    public static string GetLocalizedFileName(string key)
    {
        // Example: key "de" gives "Localizable-de.json".
        return string.Format("Localizable-{0}.json", key);
    }

    public static string GetCurrentLocalizedFileName()
    {
        string language = GetCurrentLanguage();
        // Example: current language zh_CN gives "Localizable-zh_CN.json".
        return GetLocalizedFileName(language);
    }

    public static string GetLocalizedFileNameWithXML()
    {
        string language = GetCurrentLanguage();
        return GetLocalizedFileNameWithXML(language);
    }

    public static string GetLocalizedFileNameWithXML(string key)
    {
        Common.Log("GetCurrentLanguage " + key);
        return string.Format("LocalizableXML-{0}.xml", key);
    }
    #endregion

    #region LocalizedManager

    public static string LocalizedStringForKey(string key, bool toUpper = true)
    {
        return ConfigHandler<LocalizableDataHandler>.Instance.LocalizedStringForKey(key, toUpper);
    }

    #endregion

    public static bool getCustomSwitch(string key)
    {
        // A missing switch defaults to "yes", that is, on.
        return getCustomSwitch(key, "yes");
    }

    /// <summary>
    /// Gets the custom switch.
    /// </summary>
    /// <returns><c>true</c>, if custom switch was gotten, <c>false</c> otherwise.</returns>
    /// <param name="key">Key.</param>
    /// <param name="defaultValue">Default value.</param>
    public static bool getCustomSwitch(string key, string defaultValue)
    {
        // A missing or empty value is replaced with the default and written back, so the first
        // read fixes the stored value. Only the exact string "yes" reads as true; "YES" and "no"
        // read as false.
        string value = StringFromUserDefaults(key);
        if (value == null || value == string.Empty)
        {
            value = defaultValue;
            SetStringToUserDefaults(value, key);
        }
        return value == "yes";
    }

    public static object getCustomValue(string key, object defaultValue)
    {
        object value = ObjectFromUserDefaults(key);
        // Stores the default on first read, like getCustomSwitch; a stored null also counts as
        // missing.
        if (value == null)
        {
            value = defaultValue;
            SetObjectToUserDefaults(value, key);
        }
        return value;
    }

    public static void setCustomSwitch(bool value, string key)
    {
        // Writes the same "yes" and "no" strings that getCustomSwitch compares against.
        SetStringToUserDefaults(value ? "yes" : "no", key);
    }

    public static void setCustomValue(object value, string key)
    {
        SetObjectToUserDefaults(value, key);
    }

    /// <summary>
    /// Walks the display tree depth-first, setting the sorting layer on this object's graphics and
    /// then on each child of every Container below it.
    /// </summary>
    public static void ChangeGraphicsLayer(DisplayObject displayObj, string layer)
    {
        if (ObjectConvert.isNull(displayObj))
            return;

        resetGraphicsLayer(displayObj.graphics, layer);

        // Only Container objects have children; other display objects end the recursion here.
        Container container = displayObj as Container;
        if (!ObjectConvert.isNull(container))
        {
            for (int i = 0; i < container.numChildren; i++)
            {
                DisplayObject child = container.GetChildAt(i);
                ChangeGraphicsLayer(child, layer);
            }
        }
    }

    private static void resetGraphicsLayer(NGraphics graphics, string layer)
    {
        // An object without graphics is skipped, but the caller still visits its children.
        if (ObjectConvert.isNull(graphics))
            return;

        Log("resetGraphicsLayer " + layer);

        // The layer string is used as the Unity renderer's sorting layer name.
        graphics.meshRenderer.sortingLayerName = layer;
    }

    public static string ReadAllTextStreamingAssets(string relativeURL)
    {
        string path = null;
        string strRes = null;

        path = Application.streamingAssetsPath + "/" + relativeURL;
        if (path != null)
        {
            if (path.Contains("://"))
            {
                // A URL (on Android the streaming assets are inside the apk) is read through WWW.
                WWW www = new WWW(path);
                // Spins on the calling thread until the request completes, so the method returns
                // the whole text but blocks while it waits.
                while (!www.isDone) { }
                strRes = www.text;
            }
            else
            {
                // Plain file paths are read directly from disk.
                strRes = System.IO.File.ReadAllText(path);
            }
        }
        return strRes;
    }

    //比较版本
    public static bool compareAppVersion(string version)
    {
        // Returns true only when version is newer than Application.version.
        if (version == null)
        {
            return false;
        }

        return compareAppVersionMore(Application.version, version);
    }

    /// <summary>
    /// Returns true when version2 is newer than version1, comparing dot-separated parts as integers
    /// from left to right. A missing part counts as 0, and equal versions give false. Example:
    /// "1.2" vs "1.10" gives true at the second part; "1.2" vs "1.2.0" gives false.
    /// </summary>
    public static bool compareAppVersionMore(string version1, string version2)
    {
        if (string.IsNullOrEmpty(version1) || string.IsNullOrEmpty(version2))
        {
            return false;
        }

        bool more = false;
        string[] version1S = version1.Split(new char[] { '.' });
        string[] version2S = version2.Split(new char[] { '.' });
        // The loop runs over the longer list of parts, so trailing parts are compared too.
        int maxCount = Math.Max(version1S.Length, version2S.Length);
        for (int i = 0; i < maxCount; i++)
        {
            var part1 = 0;
            var part2 = 0;

            if (i < version1S.Length)
            {
                part1 = ObjectConvert.toInt(version1S[i]);
            }

            if (i < version2S.Length)
            {
                part2 = ObjectConvert.toInt(version2S[i]);
            }

            if (part2 > part1)
            {
                more = true;
                break;
            }
            else if (part2 < part1)
            {
                more = false;
                break;
            }
        }

        return more;
    }

    /// <summary>
    /// Weighted random pick: sums the weights, draws an index with IntConvert.toCCRandomIndex, then
    /// subtracts each weight in enumeration order and returns the first key that brings the index
    /// to 0 or below. Example: {1:3, 2:7} with index 5 gives 5-3=2, then 2-7=-5, so key 2. If no
    /// key reaches 0, returns 0.
    /// </summary>
    public static int CountWeight(Dictionary<int, int> dictionary)
    {
        int count = 0;
        foreach (var item in dictionary)
        {
            count += item.Value;
        }

        int type = 0;

        int randomIndex = IntConvert.toCCRandomIndex(count);
        foreach (var item in dictionary)
        {
            randomIndex -= item.Value;
            if (randomIndex <= 0)
            {
                type = item.Key;
                break;
            }
        }

        return type;
    }

    /// <summary>
    /// Same walk as the int version, with weights converted by ObjectConvert.toInt; returns
    /// string.Empty when no key is reached.
    /// </summary>
    public static string CountWeight(Dictionary<string, object> dictionary)
    {
        int count = 0;
        foreach (var item in dictionary)
        {
            count += ObjectConvert.toInt(item.Value);
        }

        string type = string.Empty;

        int randomIndex = IntConvert.toCCRandomIndex(count);
        foreach (var item in dictionary)
        {
            randomIndex -= ObjectConvert.toInt(item.Value);
            if (randomIndex <= 0)
            {
                type = item.Key;
                break;
            }
        }
        return type;
    }

    public static void CopyToClipboard(string str)
    {
        UniClipboard.SetText(str);
    }

    public static string GetClipboardText()
    {
        return UniClipboard.GetText();
    }

}
