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

public static class ObjectConvert
{
    public static string toString(this object obj, string defaultValue = null) { throw new NotImplementedException(); }
    public static bool toBool(this object obj, bool defaultValue = false) { throw new NotImplementedException(); }
    public static int toInt(this object obj) { throw new NotImplementedException(); }
    public static float toFloat(this object obj) { throw new NotImplementedException(); }
    public static bool isNull(object obj) { throw new NotImplementedException(); }
    public static object invokeMethod(this object obj, string methodName, object[] parameters) { throw new NotImplementedException(); }
}
