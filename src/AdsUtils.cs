/*
 * Holds a static flag that AdsManager.ShowVideoAd sets to true whenever it finds a ready ad.
 */
using FairyGUI;
using DG.Tweening;

public class AdsUtils
{
    public static bool PlayAds = false;
}
