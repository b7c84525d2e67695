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
    public class GList : FairyGUI.GComponent
    {
        public ListItemRenderer itemRenderer;
        public int numItems { get; set; }
        public void SetVirtual() { throw new NotImplementedException(); }
        public int ChildIndexToItemIndex(int index) { throw new NotImplementedException(); }
    }
}
