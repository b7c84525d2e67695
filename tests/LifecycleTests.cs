/*
 * Sends pause, resume, back and URL-scheme commands to the shared game, then reads the log and
 * node tree to see how it reacts to the app lifecycle. The same approach checks the network
 * overlay, avatar file paths and the FPS label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using GameLib.NotificationCenter;
using UnityEngine;
using Xunit;

[Collection("game")]
public class LifecycleTests
{
	private readonly GameFixture _game;

	public LifecycleTests(GameFixture game)
	{
		_game = game;
	}

	/// <summary>
	/// A reload is recognized by the loading sequence logging its SDK init step.
	/// </summary>
	private static bool Reloaded(List<string> log)
	{
		return log.Exists(line => line.Contains("DoLoadingStep step: StepInitSDK"));
	}

	[Fact]
	public void AShortBackgroundKeepsTheSceneAndReactivatesTheAccountSdk()
	{
		// Set before the pause so the test can see it cleared on return.
		AdsUtils.PlayAds = true;
		// Ten seconds away is far short of the hour, so there is no reload; the account SDK is
		// activated again and PlayAds goes back to false.
		List<string> log = _game.Run("pause", "wait 10", "resume", "wait 1");
		Assert.False(Reloaded(log));
		Assert.Contains(log, line => line == "Facebook: app activated");
		Assert.False(AdsUtils.PlayAds);
		Assert.Contains("EducationNode", _game.Tree());
	}

	[Fact]
	public void AnHourInTheBackgroundReloadsTheLoadingScene()
	{
		// One second short of the hour only re-triggers the popup queue.
		Assert.False(Reloaded(_game.Run("pause", "wait 3599", "resume", "wait 2")));

		// At exactly 3600 s the loading scene runs. The 20 s wait lets it finish, so the tree
		// shows the main scene again without the loading node.
		List<string> log = _game.Run("pause", "wait 3600", "resume", "wait 20");
		Assert.True(Reloaded(log));
		string tree = _game.Tree();
		Assert.Contains("EducationNode", tree);
		Assert.DoesNotContain("LoadingNode", tree);
	}

	[Fact]
	public void LosingFocusTracksTheAliveTimeAndSchedulesTheLoginReminder()
	{
		string userId = DataHandler<UserBaseDataHandler>.Instance.GameBaseUserData.userId;
		// The pause alone produces both log lines; resume only brings the game back for later
		// tests.
		List<string> log = _game.Run("pause");
		_game.Run("resume");
		Assert.Contains(log, line => line.StartsWith("AppsFlyer: event af_alive_time") && line.Contains(userId));
		Assert.Contains(log, line => line.StartsWith("LocalNotifications: scheduled"));
	}

	[Fact]
	public void TheNetworkOverlayFollowsTheCountAndBlocksTheBackKey()
	{
		// Shows are counted: two up and one down leave the overlay up. It is first in
		// hideAnimation and after 0.6 s in showAnimation.
		NotificationCenter.Default.Post("NetworkLoading", null, true);
		NotificationCenter.Default.Post("NetworkLoading", null, true);
		NotificationCenter.Default.Post("NetworkLoading", null, false);
		Assert.Contains("status=hideAnimation", OverlayLine());
		_game.Run("wait 0.6");
		Assert.Contains("status=showAnimation", OverlayLine());

		string before = _game.Tree();
		_game.Run("back", "wait 1");
		// While the overlay is up, the back key changes nothing on screen.
		Assert.Equal(before, _game.Tree());

		NotificationCenter.Default.Post("NetworkLoading", null, false);
		// The last down brings the count to 0 and removes the overlay node.
		Assert.Null(OverlayLine());
	}

	private string OverlayLine()
	{
		foreach (string line in _game.Tree().Split('\n'))
		{
			if (line.Contains("[NetworkLoadingNode]"))
			{
				return line;
			}
		}
		return null;
	}

	[Fact]
	public void AUrlSchemeIsKeptForThePopupQueue()
	{
		_game.Run("send OnURLScheme game://open?page=shop");
		Assert.Equal("game://open?page=shop", SingletonData<PopupManager>.Instance.URLScheme);
	}

	[Fact]
	public void AvatarsAreNamedBySha1AndAPlatformAvatarMovesToTheUser()
	{
		Global global = Global.Instance;
		string folder = Path.Combine(_game.DataPath, "ImageCache") + "/";
		// Files live under ImageCache. A user file is named by the lowercase hex SHA-1 of the id
		// joined to a fixed suffix; a platform file by that of the platform, platform id and
		// "avatar".
		Assert.Equal(folder + Sha1("u10755TradeAndFight") + ".png", global.GetUserAvatarPath("u1"));
		Assert.Equal(folder + Sha1("fbf42avatar") + ".png", global.GetPlatformAvatarPath("fb", "f42"));

		Assert.False(global.CheckPlatformAvatarExists("fb", "f42"));
		global.SaveAvatarImagePath(new byte[] { 1, 2, 3 }, global.GetPlatformAvatarPath("fb", "f42"));
		Assert.True(global.CheckPlatformAvatarExists("fb", "f42"));

		// Updating moves the platform file to the user's path, so the platform file no longer
		// exists.
		global.UpdateAvatarImagePath("u1", "fb", "f42");
		Assert.False(global.CheckPlatformAvatarExists("fb", "f42"));
		Assert.True(global.CheckUserAvatarExists("u1"));
		Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(global.GetUserAvatarPath("u1")));
		File.Delete(global.GetUserAvatarPath("u1"));
	}

	private static string Sha1(string text)
	{
		return Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(text))).ToLowerInvariant();
	}

	[Fact]
	public void TheFpsDisplayDrawsItsLabel()
	{
		GameObject go = new GameObject("FPSDisplayTest");
		go.AddComponent<FPSDisplay>();
		try
		{
			List<string> log = _game.Run("wait 0.1");
			// The component logs its label as frames run; any line ending in " fps)" is enough.
			Assert.Contains(log, line => line.EndsWith(" fps)"));
		}
		finally
		{
			UnityEngine.Object.Destroy(go);
		}
	}
}
