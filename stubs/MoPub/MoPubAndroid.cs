// Stand-in for the MoPub SDK (Android): SDK start, rewarded videos and interstitials, on game time.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The SDK initializes on the next frame. A request for an ad unit loads after
/// <see cref="LoadSeconds"/>; a shown rewarded video plays <see cref="PlaySeconds"/>, then gives its
/// reward and closes; a shown interstitial is dismissed after <see cref="PlaySeconds"/>. Requests
/// before the SDK is initialized fail; showing an ad unit that has no loaded ad fails to play.
/// </summary>
public class MoPubAndroid : MoPubBase
{
	public const float LoadSeconds = 1f;
	public const float PlaySeconds = 5f;

	private static bool _initialized;
	private static readonly HashSet<string> _loadedVideos = new HashSet<string>();
	private static readonly HashSet<string> _loadedInterstitials = new HashSet<string>();

	public static void EnableLocationSupport(bool shouldUseLocation)
	{
		Debug.Log("MoPub: location support " + (shouldUseLocation ? "on" : "off"));
	}

	public static void InitializeSdk(MoPubBase.SdkConfiguration sdkConfiguration)
	{
		string adUnitId = sdkConfiguration.AdUnitId;
		Debug.Log("MoPub: initialize SDK with ad unit " + adUnitId);
		MoPubManager.Schedule(0f, () =>
		{
			_initialized = true;
			Debug.Log("MoPub: SDK initialized");
			MoPubManager.RaiseSdkInitialized(adUnitId);
		});
	}

	public static void LoadRewardedVideoPluginsForAdUnits(string[] rewardedVideoAdUnitIds)
	{
		Debug.Log("MoPub: rewarded video ad units " + string.Join(", ", rewardedVideoAdUnitIds));
	}

	public static void RequestRewardedVideo(string adUnitId)
	{
		Debug.Log("MoPub: request rewarded video " + adUnitId);
		if (!_initialized)
		{
			MoPubManager.Schedule(0f, () => MoPubManager.RaiseRewardedVideoFailed(adUnitId, "SDK not initialized"));
			return;
		}
		MoPubManager.Schedule(LoadSeconds, () =>
		{
			_loadedVideos.Add(adUnitId);
			Debug.Log("MoPub: rewarded video loaded " + adUnitId);
			MoPubManager.RaiseRewardedVideoLoaded(adUnitId);
		});
	}

	public static bool HasRewardedVideo(string adUnitId)
	{
		return _loadedVideos.Contains(adUnitId);
	}

	public static void ShowRewardedVideo(string adUnitId)
	{
		if (!_loadedVideos.Remove(adUnitId))
		{
			MoPubManager.Schedule(0f, () => MoPubManager.RaiseRewardedVideoFailedToPlay(adUnitId, "no ad loaded"));
			return;
		}
		Debug.Log("MoPub: show rewarded video " + adUnitId);
		MoPubManager.Schedule(0f, () => MoPubManager.RaiseRewardedVideoShown(adUnitId));
		MoPubManager.Schedule(PlaySeconds, () =>
		{
			MoPubManager.RaiseRewardedVideoReceivedReward(adUnitId, string.Empty, 0f);
			Debug.Log("MoPub: rewarded video closed " + adUnitId);
			MoPubManager.RaiseRewardedVideoClosed(adUnitId);
		});
	}

	public static void RequestInterstitialAd(string adUnitId)
	{
		Debug.Log("MoPub: request interstitial " + adUnitId);
		if (!_initialized)
		{
			MoPubManager.Schedule(0f, () => MoPubManager.RaiseInterstitialFailed(adUnitId, "SDK not initialized"));
			return;
		}
		MoPubManager.Schedule(LoadSeconds, () =>
		{
			_loadedInterstitials.Add(adUnitId);
			Debug.Log("MoPub: interstitial loaded " + adUnitId);
			MoPubManager.RaiseInterstitialLoaded(adUnitId);
		});
	}

	public static bool IsInterstitialReady(string adUnitId)
	{
		return _loadedInterstitials.Contains(adUnitId);
	}

	public static void ShowInterstitialAd(string adUnitId)
	{
		if (!_loadedInterstitials.Remove(adUnitId))
		{
			MoPubManager.Schedule(0f, () => MoPubManager.RaiseInterstitialFailed(adUnitId, "no ad loaded"));
			return;
		}
		Debug.Log("MoPub: show interstitial " + adUnitId);
		MoPubManager.Schedule(0f, () => MoPubManager.RaiseInterstitialShown(adUnitId));
		MoPubManager.Schedule(PlaySeconds, () =>
		{
			Debug.Log("MoPub: interstitial dismissed " + adUnitId);
			MoPubManager.RaiseInterstitialDismissed(adUnitId);
		});
	}
}
