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
    public class DisplayObject
    {
        public NGraphics graphics { get; set; }
        public NGraphics paintingGraphics { get; set; }
        public Transform cachedTransform { get; set; }
        public bool isDisposed { get; set; }
        public float width { get; set; }
        public float height { get; set; }
        public void EnterPaintingMode(int requestorId, Margin? extend) { throw new NotImplementedException(); }
        public void LeavePaintingMode(int requestorId) { throw new NotImplementedException(); }
    }
}
