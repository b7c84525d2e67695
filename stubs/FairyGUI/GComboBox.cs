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
    public class GComboBox : FairyGUI.GComponent
    {
        protected GList _list;
        public EventListener onChanged { get; set; }
        public string[] items { get; set; }
        public string[] values { get; set; }
        public int selectedIndex { get; set; }
        public string value { get; set; }
        protected virtual void RenderDropdownList() { throw new NotImplementedException(); }
    }
}
