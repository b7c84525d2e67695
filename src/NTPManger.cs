using System;
using UnityEngine;

/// <summary>
/// UTC time in whole seconds for checks that must not follow changes of the device clock: the
/// device clock read once at start, plus the real time the player has run since (which also
/// counts time spent in the background).
/// </summary>
public class NTPManger
{
	private static NTPManger _instance;

	public static NTPManger Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new NTPManger();
			}
			return _instance;
		}
	}

	private long _startUTC;
	private float _startRealtime;

	private NTPManger()
	{
		_startUTC = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		_startRealtime = Time.realtimeSinceStartup;
	}

	public int time
	{
		get { return (int)(_startUTC + (long)(Time.realtimeSinceStartup - _startRealtime)); }
	}
}
