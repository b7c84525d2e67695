/*
 * Opens the test window from the main screen and checks its actions by tapping cells by their
 * titles: resource adds, a restart, ad and rate windows, and number formatting logs. One test adds
 * gold in a separate host and reads its PlayerPrefs.json twice. The restart test writes the first
 * user id back afterwards, so later tests in the shared game keep that user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using GameLib.NotificationCenter;
using Xunit;

[Collection("game")]
public class TestWindowTests
{
	/// <summary>
	/// Cell titles in the order the window must show them; several are also used as tap targets.
	/// </summary>
	private static readonly string[] Titles = { "添加金币100000000", "添加宝石100000000", "重启游戏", "OfflineRewardWindow", "广告UI测试", "测试数字转化", "评价提醒" };

	private readonly GameFixture _game;

	public TestWindowTests(GameFixture game)
	{
		_game = game;
	}

	private string OpenTestWindow()
	{
		_game.Run("tap testButton", "wait 1");
		string tree = _game.Tree();
		Assert.Contains("[TestWindow]", tree);
		return tree;
	}

	private void CloseTestWindow()
	{
		_game.Run("tap closeButton", "wait 1");
		Assert.DoesNotContain("[TestWindow]", _game.Tree());
	}

	[Fact]
	public void TestButtonShowsACellPerActionAndTheVersion()
	{
		string tree = OpenTestWindow();
		// Captures the quoted text of each TestCellNode in tree order.
		List<string> cells = Regex.Matches(tree, "\\[TestCellNode\\] \"([^\"]*)\"").Select(match => match.Groups[1].Value).ToList();
		Assert.Equal(Titles, cells);
		Assert.Contains("versionLabel [GTextField] \"Application version " + UnityEngine.Application.version + "\"", tree);
		CloseTestWindow();
	}

	[Fact]
	public void AddGoldAndGemAddToTheResources()
	{
		EducationData data = EducationUI.EducationNode.Instance.mainData;
		double gold = data.getTotalGold;
		double gem = data.getTotalGem;
		OpenTestWindow();
		// Both adds are tapped before one wait, and each must add exactly 100000000 to the totals
		// read before.
		_game.Run("tap 添加金币100000000", "tap 添加宝石100000000", "wait 0.2");
		Assert.Equal(gold + 100000000, data.getTotalGold);
		Assert.Equal(gem + 100000000, data.getTotalGem);
		CloseTestWindow();
	}

	[Fact]
	public void AddedGoldIsSavedAndReadBackByANewStart()
	{
		string dataPath = Path.Combine(Path.GetTempPath(), "test-window-" + Guid.NewGuid().ToString("N"));
		string[] addGold = { "wait 15", "tap testButton", "wait 1", "tap 添加金币100000000", "wait 0.2", "quit" };
		GameFixture.RunHost(dataPath, addGold);
		// The saved JSON escapes the quotes around key "1", and \b stops 100000000 from matching
		// inside a longer number.
		Assert.Matches("\\\\u00221\\\\u0022:100000000\\b", File.ReadAllText(Path.Combine(dataPath, "PlayerPrefs.json")));
		GameFixture.RunHost(dataPath, addGold);
		// The second start adds on top of the saved value: 100000000 + 100000000 = 200000000.
		Assert.Matches("\\\\u00221\\\\u0022:200000000\\b", File.ReadAllText(Path.Combine(dataPath, "PlayerPrefs.json")));
	}

	[Fact]
	public void NumberChangeLogsEachNumberInShortForm()
	{
		OpenTestWindow();
		List<string> lines = _game.Run("tap 测试数字转化").Where(line => line.StartsWith("number ")).ToList();
		// The action logs 22 numbers; the samples check that 9999 stays as is and that a million
		// and a trillion become 1M and 1T.
		Assert.Equal(22, lines.Count);
		Assert.Contains("number 9999=>9999", lines);
		Assert.Contains("number 1000000=>1M", lines);
		Assert.Contains("number 1000000000000=>1T", lines);
		CloseTestWindow();
	}

	[Fact]
	public void AdsUiTestShowsARewardedVideoWhoseResultComesBackAsANotification()
	{
		object observer = new object();
		List<object> results = new List<object>();
		// Catches the PlayRewardAdResult notification posted when the ad finishes; Single requires
		// exactly one, and finally removes this observer.
		NotificationCenter.Default.Register(AdsNotification.PlayRewardAdResult, observer, message => results.Add(message.UserInfo));
		try
		{
			OpenTestWindow();
			string log = string.Join("\n", _game.Run("tap 广告UI测试", "wait 5"));
			Assert.Contains("正在播放广告 played True", log);
			Assert.Single(results);
			CloseTestWindow();
		}
		finally
		{
			NotificationCenter.Default.RemoveRegister(observer);
		}
	}

	[Fact]
	public void RateEntryOpensTheRateWindow()
	{
		OpenTestWindow();
		_game.Run("tap 评价提醒", "wait 1");
		Assert.Contains("[RateWindow]", _game.Tree());
		_game.Run("tap fullScreenCloseButton", "wait 1");
		Assert.DoesNotContain("[RateWindow]", _game.Tree());
		CloseTestWindow();
	}

	[Fact]
	public void ReloadGameStartsOverFromTheLoadingFlow()
	{
		OpenTestWindow();
		EducationUI.EducationNode before = EducationUI.EducationNode.Instance;
		string userId = Common.StringFromUserDefaults(UserBaseDataHandler.UserHashIdKey);
		// Fifteen seconds covers the whole loading flow started by the restart.
		string log = string.Join("\n", _game.Run("tap 重启游戏", "wait 15"));
		// the saved data was dropped, so a new user logged in: the other tests keep the first one
		Assert.NotEqual(userId, Common.StringFromUserDefaults(UserBaseDataHandler.UserHashIdKey));
		// Writing the old id back and calling LoginStart returns the shared game to the first
		// user.
		Common.SetStringToUserDefaults(userId, UserBaseDataHandler.UserHashIdKey);
		DataHandler<UserBaseDataHandler>.Instance.LoginStart();
		Assert.Contains("ActiveSceneChanged from OriginScene to LoadingScene", log);
		Assert.Contains("DoLoadingStep step: StepReplaceScene", log);
		// The reload must build a new main screen instance.
		Assert.NotSame(before, EducationUI.EducationNode.Instance);
		string tree = _game.Tree();
		Assert.Contains("EducationNode", tree);
		Assert.DoesNotContain("[TestWindow]", tree);
		Assert.DoesNotContain("LoadingNode", tree);
	}
}
