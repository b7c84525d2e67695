/*
 * Simulates an ad provider with FairyGUI timers instead of an SDK. The first request fails after
 * three seconds, and every later request succeeds after three seconds. The first show attempt is
 * refused. Later attempts finish, rewarded, ten seconds after showing and then schedule the next
 * request.
 */
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

/// <summary>
/// 游戏结束页面广告预加载数据
/// </summary>
public class AdTestModelData : AdModelData
{
    private bool _requestAd = false;
    private bool _testShowAd = false;

    public AdTestModelData()
        : base()
    {
    }

    public override void OnDestroy()
    {
        //移除调度
        Timers.inst.Remove(this.RequestVideoAdResultSuccess);
        Timers.inst.Remove(this.PlayAdFinished);
        Timers.inst.Remove(this.RequestVideoAdResultFailed);
        Timers.inst.Remove(this.RequestVideoAd);
    }

    public override void InitData()
    {
        base.InitData();
    }

    public override void ScheduleRequestVideoAd(float delay = 0)
    {
        // A request already in flight is not restarted.
        if (status == AdsStatus.Request)
        {
            return;
        }

        //移除调度
        Timers.inst.Remove(this.RequestVideoAd);
        // Any pending timed request was removed just above, so at most one is queued; a zero delay
        // requests immediately.
        if (FloatConvert.isZero(delay))
        {
            RequestVideoAd(null);
        }
        else
        {
            Timers.inst.Add(delay, 1, this.RequestVideoAd);
        }
    }

    public override void RequestVideoAd(object param)
    {
        base.RequestVideoAd(param);

        // _requestAd is false only on the first call, which sets it and reports failure.
        bool success = _requestAd;

        if (success)
        {
            Timers.inst.Add(3, 1, this.RequestVideoAdResultSuccess);
        }
        else
        {
            _requestAd = true;
            //指定时间后返回广告请求失败

            Timers.inst.Add(3, 1, this.RequestVideoAdResultFailed);
        }
    }

    public override bool ShowVideoAd()
    {
        //广告未就绪 则返回
        if (status != AdsStatus.Success)
        {
            return false;
        }

        // Example: the first call sets _testShowAd and returns false; the second call returns true
        // and starts the ten-second timer.
        bool success = _testShowAd;

        if (!success)
        {
            _testShowAd = true;
        }

        if (success)
        {
            //指定时间后模拟播放完成
            Timers.inst.Add(10, 1, this.PlayAdFinished);
            SoundManager.playAds();
            playStatus = AdsPlayStatus.Show;
        }
        return success;
    }

    public void PlayAdFinished(object param = null)
    {
        PlayAdWithRewarded(true);

        ScheduleRequestVideoAd();

        SoundManager.stopAds();
    }

    public override void RequestVideoAdResultSuccess(object param = null)
    {
        base.RequestVideoAdResultSuccess(param);
    }
}
