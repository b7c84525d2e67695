/// <summary>
/// 游戏结束页面广告管理类
/// 管理多广告商的广告资源加载
/// 各广告商的广告不分轮询播放 1.预加载机制，解决SDK与网络的时延，不至于手玩家长时间等待 2.系统的low memory warning时候，删除掉缓存，优化性能
/// </summary>
public class RewardAdsManager : AdsManager<RewardAdsManager>
{
    public RewardAdsManager()
        : base()
    {
    }

    protected override string defaultType
    {
        get
        {
            return AdvertisersName.MopubReward;
        }
    }

    /// <summary>
    /// Test gets an entry but never becomes the current type here, since the default is MopubReward
    /// and the fallback scan skips Test.
    /// </summary>
    protected override string[] adsKeys
    {
        get { return new string[] { AdvertisersName.Test, AdvertisersName.MopubReward }; }
    }

    /// <summary>
    /// Returns without tracking when no user data is loaded; otherwise it reports a rewarded-video
    /// view in USD for that user.
    /// </summary>
    public static void TrackingAds(int eventId, string adScene)
    {
        GameBaseUserData userGameData = DataHandler<UserBaseDataHandler>.Instance.GameBaseUserData;
        if (userGameData == null)
        {
            return;
        }

        GameSDK.ChannelManager.Instance.TrackingAdView(userGameData.userId, "rewarded_video", "USD", eventId, adScene);
    }

}
