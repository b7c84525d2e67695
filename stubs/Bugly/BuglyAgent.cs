// Stand-in for Bugly: only the members this game calls.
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

public sealed class BuglyAgent
{
    public static void ConfigDebugMode(bool enable) { throw new NotImplementedException(); }
    public static void ConfigDefault(string channel, string version, string user, long delay) { throw new NotImplementedException(); }
    public static void InitWithAppId(string appId) { throw new NotImplementedException(); }
    public static void EnableExceptionHandler() { throw new NotImplementedException(); }
    public static void PrintLog(LogSeverity level, string format, params object[] args) { throw new NotImplementedException(); }
}
