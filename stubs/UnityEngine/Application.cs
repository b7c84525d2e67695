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
    public static class Application
    {
        public static string version { get; set; }
        public static string persistentDataPath { get; set; }
        public static string dataPath { get; set; }
        public static SystemLanguage systemLanguage { get; set; }
        public static int targetFrameRate { get; set; }
        public static void Quit() { throw new NotImplementedException(); }
        public static void OpenURL(string url) { throw new NotImplementedException(); }
    }
}
