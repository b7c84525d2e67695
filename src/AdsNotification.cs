/*
 * Names the notifications that ad entries use for reward and interstitial ads, and the advertiser
 * keys that ad managers use for their entries. Each constant's value equals its own name.
 */
#region 广告状态通知提示
public class AdsNotification
{
    //申请激励
    public const string RequestRewardAdResult = "RequestRewardAdResult";

    /// <summary>
    /// 广告结束的通知
    /// </summary>
    public const string PlayRewardAdResult = "PlayRewardAdResult";

    /// <summary>
    /// 预加载等待时间超时通知
    /// </summary>
    public const string AgainRequestRewardTimeOut = "AgainRequestRewardTimeOut";

    /// <summary>
    /// 另外一个广告等待超时后加载的广告数据成功
    /// </summary>
    public const string AgainRequestRewardSuccess = "AgainRequestRewardSuccess";

    //申请插屏
    public const string RequestIntersAdResult = "RequestIntersAdResult";

    /// <summary>
    /// 广告结束的通知
    /// </summary>
    public const string PlayIntersAdResult = "PlayIntersAdResult";

    /// <summary>
    /// 预加载等待时间超时通知
    /// </summary>
    public const string AgainRequestIntersTimeOut = "AgainRequestIntersTimeOut";

    /// <summary>
    /// 另外一个广告等待超时后加载的广告数据成功
    /// </summary>
    public const string AgainRequestIntersSuccess = "AgainRequestIntersSuccess";
}

/// <summary>
/// These values are the dictionary keys in AdsManager, so OnInit and GetCacheData must use the same
/// strings.
/// </summary>
public class AdvertisersName
{
    //applovin
    public const string AppLovin = "AppLovin";

    //unity
    public const string Unity = "Unity";

    //vungle
    public const string Vungle = "Vungle";

    //fyber
    public const string FyberReward = "FyberReward";
    public const string FyberInters = "FyberInters";

    //mopub
    public const string MopubReward = "MopubReward";
    public const string MopubInters = "MopubInters";

    /// <summary>
    /// Names the timer-driven simulated provider, which HasVideoAd's fallback scan never selects.
    /// </summary>
    public const string Test = "Test";
}
#endregion
