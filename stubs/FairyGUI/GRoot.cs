// Stand-in for FairyGUI: only the members this game calls.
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

namespace FairyGUI
{
    public class GRoot : FairyGUI.GComponent
    {
        public static GRoot inst { get; set; }
        public GGraph modalLayer { get; set; }
        public void HideWindowImmediately(Window win, bool dispose) { throw new NotImplementedException(); }
        public void EnableSound() { throw new NotImplementedException(); }
        public void DisableSound() { throw new NotImplementedException(); }
    }
}
