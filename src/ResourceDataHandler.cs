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

public class ResourceDataHandler
{
    public ResourceData GetCacheData(int id) { throw new NotImplementedException(); }
    public bool CheckEnough(int id, double cost) { throw new NotImplementedException(); }
    public double GetLackCount(int id, double cost) { throw new NotImplementedException(); }
}
