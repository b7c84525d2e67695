// Stand-in for the MoPub SDK: only the members this game calls.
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
using Object = UnityEngine.Object;

public class MoPubAndroid : MoPubBase
{
    public static void EnableLocationSupport(bool shouldUseLocation) { throw new NotImplementedException(); }
    public static void InitializeSdk(MoPubBase.SdkConfiguration sdkConfiguration) { throw new NotImplementedException(); }
    public static void LoadRewardedVideoPluginsForAdUnits(string[] rewardedVideoAdUnitIds) { throw new NotImplementedException(); }
    public static void RequestRewardedVideo(string adUnitId) { throw new NotImplementedException(); }
    public static bool HasRewardedVideo(string adUnitId) { throw new NotImplementedException(); }
    public static void ShowRewardedVideo(string adUnitId) { throw new NotImplementedException(); }
}
