using UnityEngine;

/// <summary>
/// Interstitial source backed by the MoPub Android SDK, the twin of AdMopubRewardModelData: its
/// results go out under the Inters notification names. Requests wait until the SDK reports it is
/// initialized; a play ends when the interstitial is dismissed.
/// </summary>
public class AdMopubIntersModelData : AdModelData
{
	private bool _sdkInited = false;
	private string _adUnitId;

	public AdMopubIntersModelData()
		: base()
	{
	}

	public override void OnDestroy()
	{
		MoPubManager.OnSdkInitializedEvent -= OnSdkInitializedEvent;
		MoPubManager.OnInterstitialLoadedEvent -= OnInterstitialLoadedEvent;
		MoPubManager.OnInterstitialFailedEvent -= OnInterstitialFailedEvent;
		MoPubManager.OnInterstitialShownEvent -= OnInterstitialShownEvent;
		MoPubManager.OnInterstitialDismissedEvent -= OnInterstitialDismissedEvent;

		base.OnDestroy();
	}

	public override void InitData()
	{
		base.InitData();

		playAdResultNotification = AdsNotification.PlayIntersAdResult;
		requestAdResultNotification = AdsNotification.RequestIntersAdResult;
		againRequestTimeOutNotification = AdsNotification.AgainRequestIntersTimeOut;
		againRequestSuccessNotification = AdsNotification.AgainRequestIntersSuccess;

		// Set before the SDK calls, since the handlers compare event unit ids with it.
		_adUnitId = "YOUR_MOPUB_INTERSTITIAL_AD_UNIT_ID";

		MoPubManager.OnSdkInitializedEvent += OnSdkInitializedEvent;
		MoPubManager.OnInterstitialLoadedEvent += OnInterstitialLoadedEvent;
		MoPubManager.OnInterstitialFailedEvent += OnInterstitialFailedEvent;
		MoPubManager.OnInterstitialShownEvent += OnInterstitialShownEvent;
		MoPubManager.OnInterstitialDismissedEvent += OnInterstitialDismissedEvent;

		// The SDK may already be up for the rewarded source; initializing again reports it again.
		MoPubAndroid.InitializeSdk(new MoPubBase.SdkConfiguration
		{
			AdUnitId = _adUnitId,
			LogLevel = MoPubBase.LogLevel.MPLogLevelNone,
		});
	}

	private void OnSdkInitializedEvent(string adUnitId)
	{
		_sdkInited = true;

		// Only the first report triggers the first request.
		if (status == AdsStatus.Init)
		{
			ScheduleRequestVideoAd(0);
		}
	}

	private void OnInterstitialLoadedEvent(string adUnitId)
	{
		if (_adUnitId == adUnitId)
		{
			RequestVideoAdResultSuccess();
		}
	}

	private void OnInterstitialFailedEvent(string adUnitId, string error)
	{
		if (_adUnitId == adUnitId)
		{
			RequestVideoAdResultFailed();
		}
	}

	private void OnInterstitialShownEvent(string adUnitId)
	{
		if (_adUnitId == adUnitId)
		{
			SoundManager.playAds();
		}
	}

	/// <summary>
	/// A dismissed interstitial has been seen: the play ends with true, and the next one is requested.
	/// </summary>
	private void OnInterstitialDismissedEvent(string adUnitId)
	{
		if (_adUnitId != adUnitId)
		{
			return;
		}

		if (playStatus == AdsPlayStatus.Show)
		{
			playStatus = AdsPlayStatus.Rewarded;
			PlayAdWithRewarded(true);
			SoundManager.stopAds();
		}

		ScheduleRequestVideoAd();
	}

	public override void ScheduleRequestVideoAd(float delay = 0)
	{
		// Requests made before the SDK is ready are dropped; OnSdkInitializedEvent issues the first.
		if (!_sdkInited)
		{
			return;
		}

		base.ScheduleRequestVideoAd(delay);
	}

	public override void RequestVideoAd(object param)
	{
		base.RequestVideoAd(param);

		MoPubAndroid.RequestInterstitialAd(_adUnitId);
	}

	public override bool ShowVideoAd()
	{
		if (!HasVideoAd || !MoPubAndroid.IsInterstitialReady(_adUnitId))
		{
			return false;
		}

		MoPubAndroid.ShowInterstitialAd(_adUnitId);
		playStatus = AdsPlayStatus.Show;
		return true;
	}
}
