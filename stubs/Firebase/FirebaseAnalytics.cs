// Stand-in for Firebase: only the members this game calls.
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

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static string EventLevelUp { get; set; }
        public static string EventShare { get; set; }
        public static string ParameterLevel { get; set; }
        public static string ParameterCurrency { get; set; }
        public static string ParameterContentType { get; set; }
        public static string ParameterItemId { get; set; }
        public static string ParameterValue { get; set; }
        public static void LogEvent(string name, params Parameter[] parameters) { throw new NotImplementedException(); }
        public static void SetCurrentScreen(string screenName, string screenClass) { throw new NotImplementedException(); }
        public static void SetUserId(string userId) { throw new NotImplementedException(); }
    }
}
