// Stand-in for DOTween: only the members this game calls.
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

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetLoops<T>(this T t, int loops) where T : Tween { throw new NotImplementedException(); }
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { throw new NotImplementedException(); }
        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { throw new NotImplementedException(); }
        public static Sequence Append(this Sequence s, Tween t) { throw new NotImplementedException(); }
        public static Sequence Join(this Sequence s, Tween t) { throw new NotImplementedException(); }
        public static Sequence AppendInterval(this Sequence s, float interval) { throw new NotImplementedException(); }
        public static Sequence AppendCallback(this Sequence s, TweenCallback callback) { throw new NotImplementedException(); }
    }
}
