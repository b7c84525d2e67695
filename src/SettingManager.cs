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

public class SettingManager : SingletonData<SettingManager>
{
    public bool firstLogin;
    public bool hasCommonPackageLoaded;
    public string currentSceneName;
    public void Awake() { throw new NotImplementedException(); }
    public void Start() { throw new NotImplementedException(); }
    public void AddCommonPackage() { throw new NotImplementedException(); }
    public void RemoveCommonPackage() { throw new NotImplementedException(); }
    public void CleanCacheData() { throw new NotImplementedException(); }
    public void ReloadCurrentSceneData() { throw new NotImplementedException(); }
    public void SetDefaultFont(string lang) { throw new NotImplementedException(); }
}
