// Stand-in for the Unity engine: only the members this game calls.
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

namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
        public static ScreenOrientation orientation { get; set; }
    }
}
