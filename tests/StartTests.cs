/*
 * Checks the boot of the shared game: the main screen in the tree and the order of loading steps
 * taken from the boot log. It also checks NotificationCenter delivery by name and observer, and a
 * LoadingWindow that closes only after its own scene load.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GameLib.NotificationCenter;
using Xunit;

[Collection("game")]
public class StartTests
{
	private readonly GameFixture _game;

	public StartTests(GameFixture game)
	{
		_game = game;
	}

	[Fact]
	public void BootReachesTheMainScreenAndClosesTheLoadingWindow()
	{
		string tree = _game.Tree();
		Assert.Contains("EducationNode", tree);
		Assert.Contains("settingBtn", tree);
		Assert.Contains("testButton", tree);
		Assert.DoesNotContain("LoadingNode", tree);
	}

	[Fact]
	public void LoadingStepsRunInOrderOnce()
	{
		string[] steps = { "StepInitSDK", "StepLoadInitAsset", "StepShowLabel", "StepCheckLocalData", "StepLogin", "StepCheckGuide", "StepCheckFacebookFriends", "StepInitScene", "StepReplaceScene" };
		// Pulls step names out of DoLoadingStep lines and keeps only the nine listed, which must
		// appear in this order and each once.
		List<string> ran = _game.BootLog.Select(line => Regex.Match(line, "DoLoadingStep step: ([A-Za-z]+)")).Where(match => match.Success).Select(match => match.Groups[1].Value).ToList();
		Assert.Equal(steps, ran.Where(step => steps.Contains(step)).ToArray());
	}

	[Fact]
	public void NotificationsReachOnlyTheirRegisteredObservers()
	{
		object observer = new object();
		List<object> received = new List<object>();
		// Only the post under the registered name made before RemoveRegister reaches the handler;
		// the other name and the post after removal do not.
		NotificationCenter.Default.Register("StartTestsNotification", observer, message => received.Add(message.UserInfo));
		NotificationCenter.Default.Post("StartTestsNotification", null, "first");
		NotificationCenter.Default.Post("OtherNotification", null, "other");
		NotificationCenter.Default.RemoveRegister("StartTestsNotification", observer);
		NotificationCenter.Default.Post("StartTestsNotification", null, "second");
		Assert.Equal(new object[] { "first" }, received);
	}

	[Fact]
	public void LoadingWindowClosesOnlyOnceItsOwnSceneHasLoaded()
	{
		LoadingWindow window = new LoadingWindow();
		window.Show();
		_game.Run("wait 0.1");
		// A close notification posted before any new scene load leaves the window open.
		NotificationCenter.Default.Post("LoadingCloseWindowNotification");
		Assert.True(window.isShowing);
		Global.Instance.LoadNewScene(SceneName.OriginScene);
		_game.Run("wait 0.1");
		// Posting right after the load starts still leaves it open; it closes during the
		// fifteen-second wait as the loading flow finishes.
		NotificationCenter.Default.Post("LoadingCloseWindowNotification");
		Assert.True(window.isShowing);
		_game.Run("wait 15");
		Assert.False(window.isShowing);
		Assert.Contains("EducationNode", _game.Tree());
	}
}
