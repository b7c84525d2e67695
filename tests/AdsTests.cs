/*
 * Tests of the rewarded-ad flow against one shared running game: the tests advance game time with
 * _game.Run("wait N") and then check ad state, log lines and NotificationCenter posts. Logged
 * records Player.Logged lines while an action runs, and Listen records every post under the given
 * names as "name:UserInfo". Each test that adds an observer or ad source removes it in finally,
 * and the tracking test puts isStatSDKStarted back, so state does not leak into later tests. The
 * tests share the RewardAdsManager and IntersAdsManager singletons, so those that show an ad first
 * call WaitForRewardedAd.
 */
using System;
using System.Collections.Generic;
using GameLib.NotificationCenter;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in the "game" collection do not run in parallel with each other, which matters because
/// they share one game and its singletons.
/// </summary>
[Collection("game")]
public class AdsTests
{
	private readonly GameFixture _game;

	public AdsTests(GameFixture game)
	{
		_game = game;
	}

	/// <summary>Runs the action and returns the log lines it wrote.</summary>
	private static List<string> Logged(Action action)
	{
		List<string> lines = new List<string>();
		Action<string> add = lines.Add;
		Player.Logged += add;
		try
		{
			action();
		}
		finally
		{
			// This runs in finally, so lines stop being collected even when the action throws.
			Player.Logged -= add;
		}
		return lines;
	}

	/// <summary>Collects the UserInfo of every notification posted under the names while the test runs.</summary>
	private static List<string> Listen(object observer, params string[] names)
	{
		List<string> posted = new List<string>();
		foreach (string name in names)
		{
			// The foreach variable is new on each pass, so each post is tagged with its own name;
			// a bool UserInfo of true gives "PlayRewardAdResult:True".
			NotificationCenter.Default.Register(name, observer, message => posted.Add(name + ":" + message.UserInfo));
		}
		return posted;
	}

	private void WaitForRewardedAd()
	{
		// This tries up to ten 1-second waits, and the assert below fails the test if no ad has
		// loaded by then.
		for (int i = 0; i < 10 && !SingletonData<RewardAdsManager>.Instance.HasVideoAd; i++)
		{
			_game.Run("wait 1");
		}
		Assert.True(SingletonData<RewardAdsManager>.Instance.HasVideoAd);
	}

	[Fact]
	public void RewardedVideoOnMoPubGoesFromRequestToReward()
	{
		RewardAdsManager ads = SingletonData<RewardAdsManager>.Instance;
		WaitForRewardedAd();
		object observer = new object();
		List<string> posted = Listen(observer, AdsNotification.PlayRewardAdResult);
		try
		{
			// The 5 is set so that the check below can see the show reset this counter to 0.
			SingletonData<IntersAdsManager>.Instance.time = 5;
			Assert.True(ads.ShowVideoAd());
			Assert.True(AdsUtils.PlayAds);
			Assert.Equal(0, SingletonData<IntersAdsManager>.Instance.time);
			Assert.False(ads.HasVideoAd);

			// Six seconds is enough for the ad to play and close, so exactly one true result is
			// posted.
			List<string> log = _game.Run("wait 6");
			Assert.Equal(new[] { "PlayRewardAdResult:True" }, posted);
			Assert.Contains(log, line => line.Contains("MoPub: rewarded video closed"));
			// The close asks for the next ad, which loads a second later.
			Assert.Contains(log, line => line.Contains("MoPub: request rewarded video"));
			// The half second beyond the 1-second load leaves some margin.
			_game.Run("wait 1.5");
			Assert.True(ads.HasVideoAd);
			// The counter was 0 at the show and 7.5 s of waits have passed since, so it has
			// counted up again.
			Assert.True(SingletonData<IntersAdsManager>.Instance.time >= 6);
		}
		finally
		{
			NotificationCenter.Default.RemoveRegister(observer);
		}
	}

	[Fact]
	public void ShowWithoutALoadedAdReturnsFalseAndRequestsAgain()
	{
		RewardAdsManager ads = SingletonData<RewardAdsManager>.Instance;
		WaitForRewardedAd();
		object observer = new object();
		List<string> posted = Listen(observer, AdsNotification.PlayRewardAdResult, AdsNotification.AgainRequestRewardSuccess, AdsNotification.AgainRequestRewardTimeOut);
		try
		{
			// The first show uses up the loaded ad, so the second call finds none, returns false
			// and logs a new request.
			Assert.True(ads.ShowVideoAd());
			bool shown = true;
			List<string> log = Logged(() => shown = ads.ShowVideoAd());
			Assert.False(shown);
			Assert.Contains(log, line => line.Contains("MoPub: request rewarded video"));

			_game.Run("wait 7");
			// The expected list also fixes the order: the again-request success comes before the
			// play result.
			Assert.Equal(new[] { "AgainRequestRewardSuccess:True", "PlayRewardAdResult:True" }, posted);
		}
		finally
		{
			NotificationCenter.Default.RemoveRegister(observer);
		}
	}

	[Fact]
	public void TestSourceFailsItsFirstRequestThenSucceedsAndRefusesItsFirstShow()
	{
		// The source is driven directly here, not through RewardAdsManager.
		AdTestModelData source = new AdTestModelData();
		List<bool> results = new List<bool>();
		source.OnPlayAdResult = results.Add;
		try
		{
			source.ScheduleRequestVideoAd(0);
			Assert.Equal(AdsStatus.Request, source.status);
			// The 0.1 s takes the wait past the 3-second failure.
			_game.Run("wait 3.1");
			Assert.Equal(AdsStatus.Failed, source.status);
			Assert.False(source.HasVideoAd);

			// Tried again after the retry wait; that request loads 3 s later.
			_game.Run("wait " + AdModelData.RetryWait);
			Assert.Equal(AdsStatus.Request, source.status);
			_game.Run("wait 3");
			Assert.True(source.HasVideoAd);

			// The first show is refused, yet the ad stays loaded; the second show succeeds and
			// uses it up.
			Assert.False(source.ShowVideoAd());
			Assert.True(source.HasVideoAd);
			Assert.True(source.ShowVideoAd());
			Assert.False(source.HasVideoAd);
			_game.Run("wait 10.1");
			// The single true in the list shows OnPlayAdResult was called once, after the play
			// ended.
			Assert.Equal(new[] { true }, results);
			Assert.True(source.ClosedVideoAd);
		}
		finally
		{
			source.OnDestroy();
		}
	}

	[Fact]
	public void AnAskedAgainAdThatDoesNotComeTimesOutAndShowsTheNotice()
	{
		AdTestModelData source = new AdTestModelData();
		source.againRequestTimeOutNotification = AdsNotification.AgainRequestRewardTimeOut;
		source.againRequestSuccessNotification = AdsNotification.AgainRequestRewardSuccess;
		object observer = new object();
		List<string> posted = Listen(observer, AdsNotification.AgainRequestRewardTimeOut, AdsNotification.AgainRequestRewardSuccess);
		try
		{
			// The first request fails at 3 s and the retry loads at 11 s: after the 10 s wait.
			source.AgainRequestVideoAds();
			// This stops just past the again-request wait, before the retry's ad arrives, so the
			// timeout is posted with False and the notice node appears in the tree.
			_game.Run("wait " + (AdModelData.AgainRequestWait + 0.1f));
			Assert.Equal(new[] { "AgainRequestRewardTimeOut:False" }, posted);
			Assert.Contains("NoticeInformationNode", _game.Tree());
			_game.Run("wait 3");
			Assert.True(source.HasVideoAd);
			// The ad does arrive later, yet no success is posted after the timeout.
			Assert.Single(posted);
		}
		finally
		{
			NotificationCenter.Default.RemoveRegister(observer);
			source.OnDestroy();
			_game.Run("wait 5");
		}
	}

	[Fact]
	public void TrackingBeforeTheStatsSdkStartsWritesNothing()
	{
		// This is a precondition: the shared game starts with the stats SDK marked as started.
		Assert.True(GameSDK.ChannelManager.isStatSDKStarted);
		try
		{
			GameSDK.ChannelManager.isStatSDKStarted = false;
			// With the flag off, TrackingAds writes no log line at all.
			Assert.Empty(Logged(() => RewardAdsManager.TrackingAds(7, "test")));
		}
		finally
		{
			GameSDK.ChannelManager.isStatSDKStarted = true;
		}
		string userId = DataHandler<UserBaseDataHandler>.Instance.GameBaseUserData.userId;
		List<string> log = Logged(() => RewardAdsManager.TrackingAds(7, "test"));
		// With the flag on, one call logs an AppsFlyer af_ad_view event carrying the user id,
		// event id 7 and scene "test", and a Firebase line naming the same event.
		Assert.Contains(log, line => line.StartsWith("AppsFlyer: event af_ad_view") && line.Contains("af_customer_user_id=" + userId) && line.Contains("af_event_id=7") && line.Contains("af_ad_scene=test"));
		Assert.Contains(log, line => line.StartsWith("Firebase") && line.Contains("af_ad_view"));
	}
}
