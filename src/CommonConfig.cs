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

public static class CommonConfig
{
    public static string AvatarUrl;
    public static string Device;
    public static string GetIPInfoURL;
    public static string MobileRegionJson;
    public static int TimeZone;
    public static bool canShowFPS;
    public static bool canSkipGuide;
    public static bool supportTestTool;
    public static string GetChannel() { throw new NotImplementedException(); }
    public static string GetReviewUrl() { throw new NotImplementedException(); }
    public static void InitServerUrl() { throw new NotImplementedException(); }
    public static bool IsProduction() { throw new NotImplementedException(); }
}
