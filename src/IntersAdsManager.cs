/*
 * Interstitial ad manager whose only provider entry is the Test simulator. A one-second FairyGUI
 * timer that repeats forever counts elapsed seconds in time, which the MoPub show path resets to
 * zero.
 */
using FairyGUI;

public class IntersAdsManager : AdsManager<IntersAdsManager>
{
    public float time = 0;
    protected override string defaultType
    {
        get
        {
            return AdvertisersName.Test;
        }
    }

    protected override string[] adsKeys
    {
        get { return new string[] { AdvertisersName.Test }; }
    }

    public override bool HasVideoAd
    {
        get
        {
            return base.HasVideoAd;
        }
    }

    protected override void OnInit()
    {
        base.OnInit();

        Timers.inst.Add(1, -1, updateTime);
    }

    private void updateTime(object param = null)
    {
        time++;
    }
}
