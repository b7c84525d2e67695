/*
 * Rewarded-video variant that sets the reward notification names and wraps the base flow with the
 * MoPub request and show calls.
 */
using DG.Tweening;
using UnityEngine;

public class AdMopubRewardModelData : AdMopubModelData
{
    public AdMopubRewardModelData()
        : base()
    {
    }

    public override void InitData()
    {
        base.InitData();

        // These are set after base.InitData, so the reward names are in place once InitData
        // returns.
        playAdResultNotification = AdsNotification.PlayRewardAdResult;
        requestAdResultNotification = AdsNotification.RequestRewardAdResult;
        againRequestTimeOutNotification = AdsNotification.AgainRequestRewardTimeOut;
        againRequestSuccessNotification = AdsNotification.AgainRequestRewardSuccess;
    }

    public override void RequestVideoAd(object param)
    {
        base.RequestVideoAd(param);

        MoPubAndroid.RequestRewardedVideo(_adUnitId);
    }

    public override bool ShowVideoAd()
    {
        //广告未就绪 则返回
        if (!HasVideoAd || !MoPubAndroid.HasRewardedVideo(_adUnitId))
        {
            return false;
        }

        MoPubAndroid.ShowRewardedVideo(_adUnitId);

        return base.ShowVideoAd();
    }

}
