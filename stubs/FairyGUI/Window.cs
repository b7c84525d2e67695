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
    public class Window : FairyGUI.GComponent
    {
        public GComponent contentPane { get; set; }
        public bool modal { get; set; }
        public void AddUISource(IUISource source) { throw new NotImplementedException(); }
        public void Show() { throw new NotImplementedException(); }
        public void Hide() { throw new NotImplementedException(); }
        protected virtual void OnInit() { throw new NotImplementedException(); }
        protected virtual void OnShown() { throw new NotImplementedException(); }
        protected virtual void OnHide() { throw new NotImplementedException(); }
        protected virtual void DoShowAnimation() { throw new NotImplementedException(); }
        protected virtual void DoHideAnimation() { throw new NotImplementedException(); }
        public override void Dispose() { throw new NotImplementedException(); }
        public Window() { }
    }
}
