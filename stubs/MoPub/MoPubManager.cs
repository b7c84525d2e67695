// Stand-in for the MoPub SDK: the object that receives the SDK's callbacks and raises its events.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The SDK's results arrive as these events, raised from this component's Update (so never inside
/// the call that caused them) when their game time has come. The component lives on a
/// DontDestroyOnLoad GameObject made with the first SDK call.
/// </summary>
public class MoPubManager : MonoBehaviour
{
	public static event Action<string> OnSdkInitializedEvent;

	public static event Action<string> OnRewardedVideoLoadedEvent;
	public static event Action<string, string> OnRewardedVideoFailedEvent;
	/// <summary>
	/// Nothing here raises the expired, clicked or leaving-application events, which the real SDK
	/// raises from its native callbacks.
	/// </summary>
	public static event Action<string> OnRewardedVideoExpiredEvent;
	public static event Action<string> OnRewardedVideoShownEvent;
	public static event Action<string> OnRewardedVideoClickedEvent;
	public static event Action<string, string> OnRewardedVideoFailedToPlayEvent;
	public static event Action<string, string, float> OnRewardedVideoReceivedRewardEvent;
	public static event Action<string> OnRewardedVideoClosedEvent;
	public static event Action<string> OnRewardedVideoLeavingApplicationEvent;

	public static event Action<string> OnInterstitialLoadedEvent;
	public static event Action<string, string> OnInterstitialFailedEvent;
	public static event Action<string> OnInterstitialShownEvent;
	public static event Action<string> OnInterstitialClickedEvent;
	public static event Action<string> OnInterstitialDismissedEvent;
	public static event Action<string> OnInterstitialExpiredEvent;

	private static MoPubManager _instance;
	private readonly List<KeyValuePair<float, Action>> _pending = new List<KeyValuePair<float, Action>>();
	private float _time;

	/// <summary>Runs <paramref name="action"/> on a later frame, <paramref name="delay"/> seconds of game time from now.</summary>
	internal static void Schedule(float delay, Action action)
	{
		if (_instance == null)
		{
			GameObject go = new GameObject("MoPubManager");
			DontDestroyOnLoad(go);
			_instance = go.AddComponent<MoPubManager>();
		}
		_instance._pending.Add(new KeyValuePair<float, Action>(_instance._time + delay, action));
	}

	internal static void RaiseSdkInitialized(string adUnitId) { Raise(OnSdkInitializedEvent, adUnitId); }
	internal static void RaiseRewardedVideoLoaded(string adUnitId) { Raise(OnRewardedVideoLoadedEvent, adUnitId); }
	internal static void RaiseRewardedVideoShown(string adUnitId) { Raise(OnRewardedVideoShownEvent, adUnitId); }
	internal static void RaiseRewardedVideoClosed(string adUnitId) { Raise(OnRewardedVideoClosedEvent, adUnitId); }
	internal static void RaiseInterstitialLoaded(string adUnitId) { Raise(OnInterstitialLoadedEvent, adUnitId); }
	internal static void RaiseInterstitialShown(string adUnitId) { Raise(OnInterstitialShownEvent, adUnitId); }
	internal static void RaiseInterstitialDismissed(string adUnitId) { Raise(OnInterstitialDismissedEvent, adUnitId); }

	internal static void RaiseRewardedVideoFailed(string adUnitId, string error)
	{
		Debug.Log("MoPub: rewarded video failed " + adUnitId + ": " + error);
		if (OnRewardedVideoFailedEvent != null)
		{
			OnRewardedVideoFailedEvent(adUnitId, error);
		}
	}

	internal static void RaiseRewardedVideoFailedToPlay(string adUnitId, string error)
	{
		Debug.Log("MoPub: rewarded video failed to play " + adUnitId + ": " + error);
		if (OnRewardedVideoFailedToPlayEvent != null)
		{
			OnRewardedVideoFailedToPlayEvent(adUnitId, error);
		}
	}

	internal static void RaiseRewardedVideoReceivedReward(string adUnitId, string label, float amount)
	{
		Debug.Log("MoPub: rewarded video reward " + adUnitId);
		if (OnRewardedVideoReceivedRewardEvent != null)
		{
			OnRewardedVideoReceivedRewardEvent(adUnitId, label, amount);
		}
	}

	internal static void RaiseInterstitialFailed(string adUnitId, string error)
	{
		Debug.Log("MoPub: interstitial failed " + adUnitId + ": " + error);
		if (OnInterstitialFailedEvent != null)
		{
			OnInterstitialFailedEvent(adUnitId, error);
		}
	}

	private static void Raise(Action<string> handlers, string adUnitId)
	{
		if (handlers != null)
		{
			handlers(adUnitId);
		}
	}

	protected void Update()
	{
		// Time.deltaTime is scaled, so while Time.timeScale is 0 nothing with a positive delay
		// comes due; the real SDK's callbacks do not wait on game time.
		_time += Time.deltaTime;
		List<KeyValuePair<float, Action>> due = _pending.FindAll(p => p.Key <= _time);
		_pending.RemoveAll(p => p.Key <= _time);
		foreach (KeyValuePair<float, Action> p in due)
		{
			p.Value();
		}
	}

	protected void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
		}
	}
}
