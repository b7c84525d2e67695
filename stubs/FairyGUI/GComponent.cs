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
    public class GComponent : FairyGUI.GObject
    {
        public Container container { get; set; }
        public GObject AddChild(GObject child) { throw new NotImplementedException(); }
        public GObject RemoveChild(GObject child) { throw new NotImplementedException(); }
        public GObject RemoveChild(GObject child, bool dispose) { throw new NotImplementedException(); }
        public GObject GetChildAt(int index) { throw new NotImplementedException(); }
        public GObject GetChild(string name) { throw new NotImplementedException(); }
        public int GetChildIndex(GObject child) { throw new NotImplementedException(); }
        public GObject[] GetChildren() { throw new NotImplementedException(); }
        public Controller GetControllerAt(int index) { throw new NotImplementedException(); }
        public Transition GetTransitionAt(int index) { throw new NotImplementedException(); }
        public override void Dispose() { throw new NotImplementedException(); }
        public virtual void ConstructFromResource() { throw new NotImplementedException(); }
        public virtual void ConstructFromXML(XML xml) { throw new NotImplementedException(); }
        protected virtual void OnUpdate() { throw new NotImplementedException(); }
    }
}
