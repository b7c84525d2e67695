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
using Spine.Unity;

public static class SkeletonAnimationExtensions
{
    public static float setAnimation(this SkeletonAnimation skeletonAnimation, string animationName, bool loop, int trackIndex, float delay) { throw new NotImplementedException(); }
}
