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

public static class StringConvert
{
    public static string SHA1(string value) { throw new NotImplementedException(); }
    public static int GetUTF8Length(string value) { throw new NotImplementedException(); }
    public static bool equals(string a, string b) { throw new NotImplementedException(); }
    public static string toMPString(this string value) { throw new NotImplementedException(); }
}
