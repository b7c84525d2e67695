using System;
using FairyGUI;
using GameLib.NotificationCenter;
using UnityEngine;

/// <summary>
/// One ad source: it requests an ad ahead of time (one request at a time), reports the request
/// and play results under its notification names, and tries a failed request again after a wait.
/// A caller that found no ad (AgainRequestVideoAds) is told whether one came within the wait.
/// </summary>
public class AdModelData
{
	/// <summary>Seconds before a failed request is tried again, on top of Delay.</summary>
	public const float RetryWait = 5f;

	/// <summary>Seconds a caller waits for an asked-again ad before it is told of a time-out.</summary>
	public const float AgainRequestWait = 10f;

	public AdsStatus status = AdsStatus.Init;

	private AdsPlayStatus _playStatus = AdsPlayStatus.None;

	/// <summary>
	/// Setting Show marks the loaded ad as used, so HasVideoAd stays false until a new one loads.
	/// </summary>
	public AdsPlayStatus playStatus
	{
		get { return _playStatus; }
		set
		{
			_playStatus = value;
			if (value == AdsPlayStatus.Show)
			{
				status = AdsStatus.Shown;
			}
		}
	}

	// Names the results are posted under; a source without names posts nothing.
	public string playAdResultNotification;
	public string requestAdResultNotification;
	public string againRequestTimeOutNotification;
	public string againRequestSuccessNotification;

	/// <summary>Called with the result of every play, after the play notification.</summary>
	public Action<bool> OnPlayAdResult;

	/// <summary>Seconds this source waits before the requests it makes on its own.</summary>
	public float Delay = 0;

	/// <summary>True while a caller waits for the ad asked for again.</summary>
	private bool _againRequest = false;

	public AdModelData()
	{
		InitData();
	}

	/// <summary>An ad has loaded and has not been shown yet.</summary>
	public bool HasVideoAd
	{
		get { return status == AdsStatus.Success; }
	}

	/// <summary>The last ad shown has been closed (its play is over).</summary>
	public bool ClosedVideoAd
	{
		get
		{
			return playStatus == AdsPlayStatus.Rewarded || playStatus == AdsPlayStatus.Rejected || playStatus == AdsPlayStatus.ClosedEarly;
		}
	}

	public virtual void InitData()
	{
		status = AdsStatus.Init;
		playStatus = AdsPlayStatus.None;
	}

	public virtual void OnDestroy()
	{
		Timers.inst.Remove(RequestVideoAd);
		Timers.inst.Remove(AgainRequestTimeOut);
	}

	/// <summary>
	/// Requests at once for a zero delay, else in one timer shot; a request in flight is left alone.
	/// </summary>
	public virtual void ScheduleRequestVideoAd(float delay = 0)
	{
		if (status == AdsStatus.Request)
		{
			return;
		}

		Timers.inst.Remove(RequestVideoAd);
		if (FloatConvert.isZero(delay))
		{
			RequestVideoAd(null);
		}
		else
		{
			Timers.inst.Add(delay, 1, RequestVideoAd);
		}
	}

	/// <summary>
	/// Marks the request as started; a source sends its SDK request after this.
	/// </summary>
	public virtual void RequestVideoAd(object param)
	{
		Timers.inst.Remove(RequestVideoAd);
		status = AdsStatus.Request;
		Debug.Log(GetType().Name + " request ad");
	}

	/// <summary>
	/// Not used by the sources: each one shows through its own SDK.
	/// </summary>
	public virtual bool ShowVideoAd()
	{
		return false;
	}

	public virtual void RequestVideoAdResultSuccess(object param = null)
	{
		status = AdsStatus.Success;
		Debug.Log(GetType().Name + " request ad result: True");
		Post(requestAdResultNotification, true);

		if (_againRequest)
		{
			_againRequest = false;
			Timers.inst.Remove(AgainRequestTimeOut);
			Post(againRequestSuccessNotification, true);
		}
	}

	/// <summary>
	/// A failed request is tried again after Delay + RetryWait seconds.
	/// </summary>
	public void RequestVideoAdResultFailed(object param = null)
	{
		status = AdsStatus.Failed;
		Debug.Log(GetType().Name + " request ad result: False");
		Post(requestAdResultNotification, false);

		ScheduleRequestVideoAd(Delay + RetryWait);
	}

	/// <summary>
	/// Asked when a show found no ad: requests now, and tells the waiting caller of the first
	/// ad loaded within AgainRequestWait seconds, or of the time-out.
	/// </summary>
	public void AgainRequestVideoAds()
	{
		_againRequest = true;
		Timers.inst.Remove(AgainRequestTimeOut);
		Timers.inst.Add(AgainRequestWait, 1, AgainRequestTimeOut);

		ScheduleRequestVideoAd(0);
	}

	private void AgainRequestTimeOut(object param)
	{
		if (!_againRequest)
		{
			return;
		}

		_againRequest = false;
		Debug.Log(GetType().Name + " asked-again ad timed out");
		Post(againRequestTimeOutNotification, false);
	}

	/// <summary>
	/// The end of a play: records the outcome if the source has not, posts the result under
	/// playAdResultNotification, then calls OnPlayAdResult.
	/// </summary>
	public void PlayAdWithRewarded(bool rewarded)
	{
		if (playStatus == AdsPlayStatus.Show)
		{
			playStatus = rewarded ? AdsPlayStatus.Rewarded : AdsPlayStatus.Rejected;
		}
		Debug.Log(GetType().Name + " play ad result: " + rewarded);
		Post(playAdResultNotification, rewarded);

		if (OnPlayAdResult != null)
		{
			OnPlayAdResult(rewarded);
		}
	}

	/// <summary>
	/// An event from an SDK's native side, for a source that listens to one.
	/// </summary>
	public virtual void HandlerEvent(string ev)
	{
		Debug.Log(GetType().Name + " event: " + ev);
	}

	/// <summary>
	/// The app goes to the background and back; only a source whose player must stop then needs these.
	/// </summary>
	public virtual void onPause()
	{
	}

	public virtual void onResume()
	{
	}

	private void Post(string name, bool result)
	{
		if (!string.IsNullOrEmpty(name))
		{
			NotificationCenter.Default.Post(name, this, result);
		}
	}
}
