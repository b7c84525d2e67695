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
    public class EventListener
    {
        public void Add(EventCallback0 callback) { throw new NotImplementedException(); }
        public void Add(EventCallback1 callback) { throw new NotImplementedException(); }
        public void Remove(EventCallback0 callback) { throw new NotImplementedException(); }
        public void Remove(EventCallback1 callback) { throw new NotImplementedException(); }
        public void AddCapture(EventCallback1 callback) { throw new NotImplementedException(); }
        public void RemoveCapture(EventCallback1 callback) { throw new NotImplementedException(); }
    }
}
