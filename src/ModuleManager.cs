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

public class ModuleManager
{
    public bool configLoaded { get; set; }
    public Dictionary<string, IConfigHandler> moduleConfigs { get; set; }
    public Dictionary<string, IDataHandler> moduleDatas { get; set; }
    public void LoadConfig() { throw new NotImplementedException(); }
    public void ChangeLanguage() { throw new NotImplementedException(); }
    public void DropDB() { throw new NotImplementedException(); }
    public void ReloadGameData() { throw new NotImplementedException(); }
}
