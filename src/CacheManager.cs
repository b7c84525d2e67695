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

public class CacheManager
{
    public static CacheManager Instance { get; set; }
    public static void AddPackage(string name, Action<Object> callback = null) { throw new NotImplementedException(); }
    public static void RemovePackage(string name) { throw new NotImplementedException(); }
    public void CleanLanguageCaches() { throw new NotImplementedException(); }
}
