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
using GameLib.NotificationCenter;
using Object = UnityEngine.Object;

public static class GObjectConvert
{
    public static Tweener DoTweenScale(this GObject target, Vector2 endValue, float duration, bool flag) { throw new NotImplementedException(); }
    public static Tweener DoTweenFade(this GObject target, float endValue, float duration, bool flag = false) { throw new NotImplementedException(); }
    public static Tweener DoTweenMoveY(this GObject target, float endValue, float duration, bool flag) { throw new NotImplementedException(); }
    public static Tweener DoTweenMove(this GObject target, Vector2 endValue, float duration, bool flag) { throw new NotImplementedException(); }
}
