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

public class ResourceMultipleData
{
    public event OnExpireChange onExpireChange;
    public event OnExpireOver onExpireOver;
    public int type;
    public float multiple;
    public string module;
    public long expireTime;
    public void update(float dt) { throw new NotImplementedException(); }
    public void setExpireTime(long expireTime) { throw new NotImplementedException(); }
}
