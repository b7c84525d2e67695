/*
 * Drives one MoPub rewarded-video ad unit on Android for the shared AdModelData request and play
 * flow. InitData subscribes handlers to the static MoPubManager events, starts the SDK with the
 * mediated networks and stores the unit id. OnDestroy removes the same handlers and any pending
 * request timer. Requests are dropped until the SDK-initialized event sets _sdkInited, so the
 * first load starts from that handler. Load and fail events for this unit feed the base
 * request-result methods, while show, reward, failure and close events move playStatus and end in
 * PlayAdWithResult.
 */
using FairyGUI;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class AdMopubModelData : AdModelData
{
    /// <summary>
    /// Set only by OnSdkInitializedEvent; ScheduleRequestVideoAd discards calls while it is false.
    /// </summary>
    protected bool _sdkInited = false;
    /// <summary>
    /// Assigned at the end of InitData, after the SDK calls, and compared against the unit id
    /// carried by load and fail events.
    /// </summary>
    protected string _adUnitId;

    public AdMopubModelData()
        : base()
    {
    }

    public override void OnDestroy()
    {
        // Each handler added in InitData is removed here. The events are static, so a destroyed
        // instance would otherwise keep receiving callbacks.
        MoPubManager.OnSdkInitializedEvent -= OnSdkInitializedEvent;
        //Video Listeners
        MoPubManager.OnRewardedVideoLoadedEvent -= OnRewardedVideoLoadedEvent;
        MoPubManager.OnRewardedVideoFailedEvent -= OnRewardedVideoFailedEvent;
        MoPubManager.OnRewardedVideoExpiredEvent -= OnRewardedVideoExpiredEvent;
        MoPubManager.OnRewardedVideoShownEvent -= OnRewardedVideoShownEvent;
        MoPubManager.OnRewardedVideoClickedEvent -= OnRewardedVideoClickedEvent;
        MoPubManager.OnRewardedVideoFailedToPlayEvent -= OnRewardedVideoFailedToPlayEvent;
        MoPubManager.OnRewardedVideoReceivedRewardEvent -= OnRewardedVideoReceivedRewardEvent;
        MoPubManager.OnRewardedVideoClosedEvent -= OnRewardedVideoClosedEvent;
        MoPubManager.OnRewardedVideoLeavingApplicationEvent -= OnRewardedVideoLeavingApplicationEvent;

        // Removes RequestVideoAd from the FairyGUI timers so that a scheduled request cannot fire
        // after destruction.
        Timers.inst.Remove(RequestVideoAd);
    }

    public override void InitData()
    {
        base.InitData();

        string adUnitId = string.Empty;
        {
            adUnitId = "YOUR_MOPUB_AD_UNIT_ID";
        }

        // The handlers are attached before the SDK is started, so the init and load callbacks find
        // them already in place.
        MoPubManager.OnSdkInitializedEvent += OnSdkInitializedEvent;

        //Video Listeners
        MoPubManager.OnRewardedVideoLoadedEvent += OnRewardedVideoLoadedEvent;
        MoPubManager.OnRewardedVideoFailedEvent += OnRewardedVideoFailedEvent;
        MoPubManager.OnRewardedVideoExpiredEvent += OnRewardedVideoExpiredEvent;
        MoPubManager.OnRewardedVideoShownEvent += OnRewardedVideoShownEvent;
        MoPubManager.OnRewardedVideoClickedEvent += OnRewardedVideoClickedEvent;
        MoPubManager.OnRewardedVideoFailedToPlayEvent += OnRewardedVideoFailedToPlayEvent;
        MoPubManager.OnRewardedVideoReceivedRewardEvent += OnRewardedVideoReceivedRewardEvent;
        MoPubManager.OnRewardedVideoClosedEvent += OnRewardedVideoClosedEvent;
        MoPubManager.OnRewardedVideoLeavingApplicationEvent += OnRewardedVideoLeavingApplicationEvent;


        // Location use is turned off before the SDK starts.
        MoPubAndroid.EnableLocationSupport(false);
        MoPubAndroid.InitializeSdk(new MoPubBase.SdkConfiguration
        {
            AdUnitId = adUnitId,
            LogLevel = MoPubBase.LogLevel.MPLogLevelNone,
            /* MoPub has a Mediated Network specification allowing adapters for different mediated networks
                       * to pass custom network parameters on initialization.
                       *
                       * To pass additional parameters on initialization use the methods provided by the
                       * MoPubBase.SupportedNetwork enum to create MoPubBase.MediatedNetwork structs.
                       */
            MediatedNetworks = new MoPubBase.MediatedNetwork[]
            {
                               new MoPubBase.SupportedNetwork.AppLovin(),
                               new MoPubBase.SupportedNetwork.Facebook(),
                               new MoPubBase.SupportedNetwork.Unity(),
                               new MoPubBase.SupportedNetwork.AdMob(),
                               new MoPubBase.SupportedNetwork.Vungle(),
            }
        });

        //Load Video Ads
        MoPubAndroid.LoadRewardedVideoPluginsForAdUnits(new string[] { adUnitId });

        _adUnitId = adUnitId;
    }

    private void OnSdkInitializedEvent(string adUnitId)
    {
        Debug.Log("OnSdkInitializedEvent: " + adUnitId);
        _sdkInited = true;

        //仅在首次进来的时候 初始化请求广告
        if (status == AdsStatus.Init)
        {
            // Any request scheduled before this point was discarded by ScheduleRequestVideoAd, so
            // the first load begins here while status is still Init.
            ScheduleRequestVideoAd(0);
        }
    }

    private void OnRewardedVideoLoadedEvent(string adUnitId)
    {
        Debug.Log("OnRewardedVideoLoadedEvent: " + adUnitId);
        // Events for other ad unit ids are ignored.
        if (_adUnitId == adUnitId)
        {
            RequestVideoAdResultSuccess();
        }
    }

    private void OnRewardedVideoFailedEvent(string adUnitId, string error)
    {
        if (_adUnitId == adUnitId)
        {
            RequestVideoAdResultFailed();
        }
    }

    private void OnRewardedVideoExpiredEvent(string adUnitId)
    {
        Debug.Log("OnRewardedVideoExpiredEvent: " + adUnitId);
    }

    private void OnRewardedVideoShownEvent(string adUnitId)
    {
        Debug.Log("OnRewardedVideoShownEvent: " + adUnitId);

        // Paired with SoundManager.stopAds in PlayAdWithResult.
        SoundManager.playAds();
    }

    private void OnRewardedVideoClickedEvent(string adUnitId)
    {
        Debug.Log("OnRewardedVideoClickedEvent: " + adUnitId);
    }

    private void OnRewardedVideoFailedToPlayEvent(string adUnitId, string error)
    {
        //广告状态如果已经开始播放 则结束广告
        if (playStatus == AdsPlayStatus.Show)
        {
            // Only a play that is in progress is ended, and it is reported as not rewarded.
            PlayAdWithResult(false);
        }
    }

    private void OnRewardedVideoReceivedRewardEvent(string adUnitId, string label, float amount)
    {
        Debug.Log("OnRewardedVideoReceivedRewardEvent for ad unit id " + adUnitId + " currency:" + label + " amount:" + amount);

        //广告状态如果已经开始播放 则给予玩家奖励
        if (playStatus == AdsPlayStatus.Show)
        {
            // This marks the play Rewarded before the close event arrives, so the close handler's
            // Show check fails and the reward is reported once.
            PlayAdWithResult(true);
        }
    }

    private void OnRewardedVideoClosedEvent(string adUnitId)
    {
        Debug.Log("OnRewardedVideoClosedEvent: " + adUnitId);
        //广告状态如果已经开始播放 则结束广告
        if (playStatus == AdsPlayStatus.Show)
        {
            // Reached when the ad closes with no reward event before it, so the result is not
            // rewarded.
            PlayAdWithResult(false);
        }

        // Every close, rewarded or not, schedules the next load with delay 0.
        ScheduleRequestVideoAd();
    }

    private void OnRewardedVideoLeavingApplicationEvent(string adUnitId)
    {
        Debug.Log("OnRewardedVideoLeavingApplicationEvent: " + adUnitId);
    }

    public override void ScheduleRequestVideoAd(float delay = 0)
    {
        // Scheduling before the SDK is ready is discarded, not queued.
        if (!_sdkInited)
        {
            return;
        }

        base.ScheduleRequestVideoAd(delay);
    }


    public override void RequestVideoAd(object param)
    {
        base.RequestVideoAd(param);
    }

    public override bool ShowVideoAd()
    {

        Debug.Log("广告开始播放");

        // Show is the state that the reward, failure and close handlers check before they report a
        // result.
        playStatus = AdsPlayStatus.Show;

        // Resets IntersAdsManager's per-second counter whenever this show path runs.
        SingletonData<IntersAdsManager>.Instance.time = 0;
        return true;
    }

    /// <summary>
    /// A reward overrides any state. A non-rewarded result becomes Rejected unless the state is
    /// already ClosedEarly, which is kept. Example: a reward followed by a close gives one Rewarded
    /// report; a close alone gives Rejected.
    /// </summary>
    public void PlayAdWithResult(bool rewarded)
    {
        if (rewarded)
        {
            playStatus = AdsPlayStatus.Rewarded;
        }
        else if (playStatus != AdsPlayStatus.ClosedEarly)
        {
            playStatus = AdsPlayStatus.Rejected;
        }

        PlayAdWithRewarded(rewarded);

        SoundManager.stopAds();
    }
}
