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

public class AdModelData
{
    public AdsStatus status;
    public AdsPlayStatus playStatus;
    public string playAdResultNotification;
    public string requestAdResultNotification;
    public string againRequestTimeOutNotification;
    public string againRequestSuccessNotification;
    public Action<bool> OnPlayAdResult;
    public float Delay;
    public bool HasVideoAd { get; set; }
    public bool ClosedVideoAd { get; set; }
    public virtual void OnDestroy() { throw new NotImplementedException(); }
    public virtual void InitData() { throw new NotImplementedException(); }
    public virtual void ScheduleRequestVideoAd(float delay = 0) { throw new NotImplementedException(); }
    public virtual void RequestVideoAd(object param) { throw new NotImplementedException(); }
    public virtual bool ShowVideoAd() { throw new NotImplementedException(); }
    public virtual void RequestVideoAdResultSuccess(object param = null) { throw new NotImplementedException(); }
    public void RequestVideoAdResultFailed(object param = null) { throw new NotImplementedException(); }
    public void PlayAdWithRewarded(bool rewarded) { throw new NotImplementedException(); }
    public void HandlerEvent(string ev) { throw new NotImplementedException(); }
    public void onPause() { throw new NotImplementedException(); }
    public void onResume() { throw new NotImplementedException(); }
    public void AgainRequestVideoAds() { throw new NotImplementedException(); }
    public AdModelData() { }
}
