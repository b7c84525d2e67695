/*
 * Generic singleton base that keeps one AdModelData per advertiser key and routes requests and
 * shows to them. OnInit builds the entries from adsKeys, wires ReloadAds as each entry's
 * play-result callback and asks all of them to load. _type names the current provider. It starts
 * at defaultType, the HasVideoAd getter may switch it to another ready provider, and ReloadAds
 * resets it. Subclasses choose the keys and the default.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;

/// <summary>
/// 游戏结束页面广告管理类
/// 管理多广告商的广告资源加载
/// 各广告商的广告不分轮询播放 1.预加载机制，解决SDK与网络的时延，不至于手玩家长时间等待 2.系统的low memory warning时候，删除掉缓存，优化性能
/// </summary>
public class AdsManager<T> : SingletonData<T> where T : new()
{
    private string _type;

    /// <summary>
    /// Keyed by AdvertisersName values; a key with no matching branch in OnInit gets no entry.
    /// </summary>
    private Dictionary<string, AdModelData> _ads;

    public AdsManager()
        : base()
    {
    }

    //按权重计算当前类型
    protected virtual string defaultType
    {
        get
        {
            return "Test";
        }
    }

    protected virtual string[] adsKeys
    {
        get { return new string[] { "Test", "FyberReward" }; }
    }

    /// <summary>
    /// Reading this has a side effect. When the current type is not ready, it moves _type to the
    /// first ready entry in dictionary order, skipping Test. Test is therefore used only while it
    /// is already the current type.
    /// </summary>
    public virtual bool HasVideoAd
    {
        get
        {
            bool hasVideoAd = false;
            AdModelData cacheData = GetCacheData(_type);
            if (cacheData != null)
            {
                hasVideoAd = cacheData.HasVideoAd;
            }

            if (!hasVideoAd)
            {
                foreach (var item in _ads)
                {
                    if (item.Key == AdvertisersName.Test)
                    {
                        continue;
                    }

                    if (!item.Value.HasVideoAd)
                    {
                        continue;
                    }

                    _type = item.Key;
                    hasVideoAd = item.Value.HasVideoAd;
                    break;
                }
            }

            return hasVideoAd;
        }
    }

    public bool ClosedVideoAd
    {
        get
        {
            bool closedVideoAd = false;
            AdModelData cacheData = GetCacheData(_type);
            if (cacheData != null)
            {
                closedVideoAd = cacheData.ClosedVideoAd;
            }

            return closedVideoAd;
        }
    }

    /// <summary>
    /// requestDelay is 0 on every branch, so both the entries and the first schedule use no delay.
    /// </summary>
    protected override void OnInit()
    {
        float requestDelay = 0;
        _type = defaultType;
        _ads = new Dictionary<string, AdModelData>();

        foreach (var key in adsKeys)
        {
            AdModelData data = null;

            if (key == AdvertisersName.Test)
            {
                data = new AdTestModelData();
            }
            else if (key == AdvertisersName.MopubReward)
            {
                data = new AdMopubRewardModelData();
                requestDelay = 0;
            }
            else if (key == AdvertisersName.MopubInters)
            {
                data = new AdMopubIntersModelData();
                requestDelay = 0;
            }

            if (data != null)
            {
                // After each play result the manager returns to defaultType.
                data.OnPlayAdResult = this.ReloadAds;
                data.Delay = requestDelay;
                _ads[key] = data;
            }
        }

        ResetToDefaultType();


        ScheduleRequestVideoAd(requestDelay);
    }

    /// <summary>
    /// Goes back to defaultType.
    /// </summary>
    public void ResetToDefaultType()
    {
        _type = defaultType;
    }

    public AdModelData GetCacheData(string type)
    {
        return DictionaryConvert.objectValue<string, AdModelData>(_ads, type);
    }


    /// <summary>
    /// 请求除vungle以外的广告
    /// </summary>
    public void ScheduleRequestVideoAd(float delay = 0)
    {
        //请求广告
        foreach (var item in _ads)
        {
            if (item.Key == AdvertisersName.Vungle)
            {
                continue;
            }
            item.Value.ScheduleRequestVideoAd(delay);
        }
    }

    public void onAppLovinEventReceived(string ev)
    {
        AdModelData cacheData = GetCacheData(AdvertisersName.AppLovin);
        if (cacheData != null)
        {
            cacheData.HandlerEvent(ev);
        }
    }

    public bool ShowVideoAd()
    {
        // HasVideoAd runs first and may switch _type, so the lookup below uses the provider it
        // found.
        if (!HasVideoAd)
        {
            Debug.Log("正在播放广告 没有广告可以播放");
            AgainRequestVideoAds();
            return false;
        }

        Debug.Log("正在播放广告 type " + _type);
        bool played = false;
        AdModelData cacheData = GetCacheData(_type);
        if (cacheData != null)
        {
            played = cacheData.ShowVideoAd();
        }

        // A provider that reports ready but refuses to show is asked to request again.
        if (!played)
        {
            AgainRequestVideoAds();
        }

        Debug.Log("正在播放广告 played " + played);

        // Set whenever a ready ad was found, even if the show was refused.
        AdsUtils.PlayAds = true;

        return played;
    }

    //更新广告商权重配置
    private void ReloadAds(bool rewarded)
    {
        ResetToDefaultType();
    }

    public void onPause()
    {
        // Pause and resume reach only a Vungle entry; OnInit creates entries just for the Test,
        // MopubReward and MopubInters keys.
        AdModelData cacheData = GetCacheData(AdvertisersName.Vungle);
        if (cacheData != null)
        {
            cacheData.onPause();
        }
    }

    public void onResume()
    {
        AdModelData cacheData = GetCacheData(AdvertisersName.Vungle);
        if (cacheData != null)
        {
            cacheData.onResume();
        }
    }

    public void AgainRequestVideoAds()
    {
        AdModelData cacheData = GetCacheData(_type);
        if (cacheData == null)
        {
            return;
        }

        // Only the current type's entry is asked to request again.
        cacheData.AgainRequestVideoAds();
    }
}
