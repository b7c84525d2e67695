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

public class GameUserData
{
    public double exp;
    public int userLevel;
    public bool UserAddExp(double addExp, ref int level, ref double exp) { throw new NotImplementedException(); }
    public void ReloadData(Dictionary<string, object> data) { throw new NotImplementedException(); }
}
