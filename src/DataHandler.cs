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

public class DataHandler<T>
{
    public static T Instance { get; set; }
    protected Dictionary<string, object> _userData;
    protected string _configRelativeURL;
    protected string _tableName;
    protected virtual void OnInit() { throw new NotImplementedException(); }
    public virtual void DropDB() { throw new NotImplementedException(); }
    public void SaveUserData() { throw new NotImplementedException(); }
    public void ReloadUserData() { throw new NotImplementedException(); }
    public object GetUserData(string key) { throw new NotImplementedException(); }
    public void SetUserData(string key, object value) { throw new NotImplementedException(); }
    public void DelUserData(string key) { throw new NotImplementedException(); }
}
