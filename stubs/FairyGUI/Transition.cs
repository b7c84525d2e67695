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
    public class Transition
    {
        public bool invalidateBatchingEveryFrame { get; set; }
        public void Play() { throw new NotImplementedException(); }
        public void Play(PlayCompleteCallback onComplete) { throw new NotImplementedException(); }
        public void Play(int times, float delay, PlayCompleteCallback onComplete) { throw new NotImplementedException(); }
        public void Stop() { throw new NotImplementedException(); }
        public void SetHook(string label, TransitionHook callback) { throw new NotImplementedException(); }
    }
}
