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
    public class Object
    {
        public static T Instantiate<T>(T original) where T : Object { throw new NotImplementedException(); }
        public static void Destroy(Object obj) { throw new NotImplementedException(); }
        public static void DontDestroyOnLoad(Object target) { throw new NotImplementedException(); }
    }
}
