using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using FairyGUI;
using FairyGUI.Utils;
using DG.Tweening;
using ClockStone;
using GameLib.NotificationCenter;
using Object = UnityEngine.Object;

public static class DictionaryConvert
{
    public static bool isEmpty<K, V>(Dictionary<K, V> dict) { throw new NotImplementedException(); }
    public static void addEntriesFromDictionary<K, V>(Dictionary<K, V> dict, Dictionary<K, V> other) { throw new NotImplementedException(); }
    public static List<V> getValuesList<K, V>(Dictionary<K, V> dict) { throw new NotImplementedException(); }
    public static V objectValue<K, V>(this Dictionary<K, V> dict, K key) { throw new NotImplementedException(); }
    public static int intValue<K, V>(this Dictionary<K, V> dict, K key) { throw new NotImplementedException(); }
    public static float floatValue<K, V>(this Dictionary<K, V> dict, K key, float defaultValue = 0) { throw new NotImplementedException(); }
    public static double doubleValue<K, V>(this Dictionary<K, V> dict, K key) { throw new NotImplementedException(); }
    public static bool boolValue<K, V>(this Dictionary<K, V> dict, K key) { throw new NotImplementedException(); }
    public static string stringValue<K, V>(this Dictionary<K, V> dict, K key, string defaultValue = null) { throw new NotImplementedException(); }
    public static List<object> listValue<K, V>(this Dictionary<K, V> dict, K key) { throw new NotImplementedException(); }
    public static Dictionary<string, object> dictionaryValue<K, V>(this Dictionary<K, V> dict, K key) { throw new NotImplementedException(); }
}
