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
    public class UIObjectFactory
    {
        public static void SetPackageItemExtension(string url, Type type) { throw new NotImplementedException(); }
        public static void SetLoaderExtension(Type type) { throw new NotImplementedException(); }
    }
}
