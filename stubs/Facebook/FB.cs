// Stand-in for the Facebook SDK: only the members this game calls.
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

namespace Facebook.Unity
{
    public sealed class FB
    {
        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null) { throw new NotImplementedException(); }
    }
}
