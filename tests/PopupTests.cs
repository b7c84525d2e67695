/*
 * Drives the PopupManager through alerts, queued and stacked windows, the rate flow, notices and
 * scene transitions on the shared game. Results are read from the printed node tree, callback
 * counts and log order. Windows are shown directly or through typed taps. The exit path runs in a
 * separate host process because it quits the game.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using CommonUI;
using EducationUI;
using FairyGUI;
using GameLib.NotificationCenter;
using UnityEngine;
using Xunit;

/// <summary>
/// Pop-ups and scene transitions: each test starts and ends on the bare main screen.
/// </summary>
[Collection("game")]
public class PopupTests
{
	private readonly GameFixture _game;

	public PopupTests(GameFixture game)
	{
		_game = game;
	}

	/// <summary>
	/// Counts literal occurrences; the part is escaped so brackets and braces are not read as regex
	/// syntax.
	/// </summary>
	private static int Count(string text, string part)
	{
		return Regex.Matches(text, Regex.Escape(part)).Count;
	}

	private static void Show(IPopupWindow window)
	{
		PopupManager.Instance.ShowWindow(window);
	}

	[Fact]
	public void BackKeyOpensTheExitAlertWhichCancelClosesButNotWhileItOpens()
	{
		// The second back comes while the alert is still opening, so only one alert exists.
		_game.Run("back", "back", "wait 1");
		string tree = _game.Tree();
		Assert.Equal(1, Count(tree, "AlertNode [AlertNode]"));
		Assert.Contains("DO YOU REALLY WANT TO EXIT THE GAME?", tree);
		Assert.Contains("{status=confirmBtn}", tree);
		_game.Run("tap Cancel", "wait 1");
		Assert.DoesNotContain("AlertNode", _game.Tree());
		// Once the alert is open, a back key closes it again.
		_game.Run("back", "wait 1", "back", "wait 1");
		Assert.DoesNotContain("AlertNode", _game.Tree());
	}

	[Fact]
	public void ExitAlertOkLosesFocusPausesAndQuits()
	{
		// A folder of its own inside the fixture's, so the child process starts without the shared
		// game's saved state.
		string dataPath = Path.Combine(_game.DataPath, "quit");
		Directory.CreateDirectory(dataPath);
		string output = GameFixture.RunHost(dataPath, "wait 15", "back", "wait 1", "tap OK", "tree");
		// Each search starts after the previous hit. Math.Max keeps a missing -1 from being used
		// as a start index, so a missing line fails the assert with the whole output instead of
		// throwing.
		int focus = output.IndexOf("OnApplicationFocus:focusStatus.False", output.IndexOf("退出按钮"));
		int pause = output.IndexOf("pauseStatus.True", Math.Max(focus, 0));
		int quit = output.IndexOf("OnApplicationQuit", Math.Max(pause, 0));
		Assert.True(focus > 0 && pause > focus && quit > pause, output);
		// The game quits before the tree command, so no main scene is printed.
		Assert.DoesNotContain("[EducationNode]", output);
	}

	[Fact]
	public void AlertLayoutsAndCallbacksRunAtMostOnce()
	{
		int ok = 0, cancel = 0;
		// NoBtn layout: no confirm button is shown, though its title is still set to "Yes".
		SimpleAlertWindow alert = new SimpleAlertWindow("Title", "Body", SimpleAlertWindowType.NoBtn, () => ok++, () => cancel++, "Yes");
		Show(alert);
		_game.Run("wait 1");
		string tree = _game.Tree();
		Assert.Contains("{status=noBtn}", tree);
		Assert.Contains("\"Title\"", tree);
		Assert.Contains("\"Body\"", tree);
		Assert.DoesNotContain("confirmButton", tree);
		Assert.Equal("Yes", alert.mainNode.adapterNode.contentNode.confirmButton.title);
		// The close button runs the ok callback, and a second tap does nothing.
		_game.Run("tap closeButton", "tap closeButton", "wait 1");
		Assert.Equal((1, 0), (ok, cancel));
		Assert.DoesNotContain("AlertNode", _game.Tree());

		alert = new SimpleAlertWindow("", "Only ok", () => ok++);
		Show(alert);
		_game.Run("wait 1");
		tree = _game.Tree();
		Assert.Contains("{status=onlyOkBtn}", tree);
		Assert.Contains("confirmButton", tree);
		Assert.DoesNotContain("cancelButton", tree);
		// Closing the only-ok alert from code does not run its ok callback, so the counts stay (1,
		// 0).
		alert.CloseWindowDoEvent(null);
		_game.Run("wait 1");

		alert = new SimpleAlertWindow("", "Ask", () => ok++, () => cancel++);
		Show(alert);
		_game.Run("wait 1");
		Assert.Contains("{status=confirmBtn}", _game.Tree());
		// Cancel runs once, even though the window is then also closed from code.
		_game.Run("tap Cancel");
		alert.CloseWindowDoEvent(null);
		_game.Run("wait 1");
		Assert.Equal((1, 1), (ok, cancel));

		alert = new SimpleAlertWindow("", "Closed from outside", () => ok++, () => cancel++);
		Show(alert);
		_game.Run("wait 1");
		// Hiding all windows counts as cancel for an open alert.
		PopupManager.Instance.HideAllWindow(null);
		_game.Run("wait 1");
		Assert.Equal((1, 2), (ok, cancel));
		Assert.DoesNotContain("AlertNode", _game.Tree());
	}

	[Fact]
	public void SurePopupLooksUpItsButtonTextAndConfirmsOnce()
	{
		int ok = 0;
		Show(new AlertSurePopupWindow("Done", "All set", "OkTitle", true, () => ok++));
		_game.Run("wait 1");
		string tree = _game.Tree();
		Assert.Contains("confirmButton [AlertConfirmButton] \"OK\" {status=sure}", tree);
		Assert.Contains("\"All set\"", tree);
		// Two taps give one confirm, and the "OkTitle" key is shown through its lookup as "OK".
		_game.Run("tap confirmButton", "tap confirmButton", "wait 1");
		Assert.Equal(1, ok);
		Assert.DoesNotContain("AlertSurePopupNode", _game.Tree());
	}

	[Fact]
	public void WindowsAskedForWhileOneOpensWaitTheirTurn()
	{
		SimpleAlertWindow first = new SimpleAlertWindow("", "First");
		SimpleAlertWindow second = new SimpleAlertWindow("", "Second");
		// Asked for while the first is opening, the second waits in the queue and is not even
		// second on the stack.
		Show(first);
		Show(second);
		_game.Run("wait 1");
		string tree = _game.Tree();
		Assert.Contains("First", tree);
		Assert.DoesNotContain("Second", tree);
		Assert.Same(first, PopupManager.Instance.GetTopWindow());
		Assert.Null(PopupManager.Instance.GetSecondWindow());

		_game.Run("tap OK", "wait 1");
		tree = _game.Tree();
		Assert.Contains("Second", tree);
		Assert.DoesNotContain("First", tree);

		SimpleAlertWindow cover = new SimpleAlertWindow("", "Cover");
		// After this call the cover window stays hidden while Second is open, and becomes top only
		// once Second is closed.
		PopupManager.Instance.TriggerPopupOption(true);
		Show(cover);
		_game.Run("wait 1");
		Assert.DoesNotContain("Cover", _game.Tree());
		_game.Run("tap OK", "wait 1");
		Assert.Same(cover, PopupManager.Instance.GetTopWindow());
		Assert.Same(cover, PopupManager.Instance.GetWindow("AlertNode"));
		_game.Run("tap OK", "wait 1");
		Assert.Null(PopupManager.Instance.GetTopWindow());
	}

	[Fact]
	public void AnOpaqueWindowHidesTheWindowsUnderItUntilItLeaves()
	{
		SimpleAlertWindow under = new SimpleAlertWindow("", "Under");
		Show(under);
		_game.Run("wait 1");
		SimpleAlertWindow over = new SimpleAlertWindow("", "Over");
		Show(over);
		_game.Run("wait 1");
		// Marking the top window opaque and rerunning culling hides the window under it.
		over.HasBackgroundAlphaChannel = false;
		PopupManager.Instance.CheckWindowOcclusionCulling(null);
		Assert.False(under.visible);
		Assert.Same(under, PopupManager.Instance.GetSecondWindow());
		// The under window shows again as soon as the top one starts closing, before any wait.
		_game.Run("tap OK");
		Assert.True(under.visible);
		_game.Run("wait 1", "tap OK", "wait 1");
		Assert.Null(PopupManager.Instance.GetTopWindow());
	}

	[Fact]
	public void RateWindowSendsLowRatingsToFeedbackAndHighOnesToTheStore()
	{
		// Opens the test window and its rate entry; the rate view starts at five stars.
		_game.Run("tap testButton", "wait 1", "tap 评价提醒", "wait 1");
		Assert.Contains("mainNode [RateNode] {status=star5}", _game.Tree());
		// Three stars lead to a feedback alert, whose OK opens the mail composer.
		_game.Run("tap star3", "tap rateBtn", "wait 1");
		string tree = _game.Tree();
		Assert.DoesNotContain("RateMainNode", tree);
		Assert.Contains("FEEDBACK", tree);
		List<string> output = _game.Run("tap OK", "wait 1");
		Assert.Contains(output, line => line.StartsWith("mail composer: subject \"RESTAURANT FEEDBACK\""));

		// Four stars open the store review URL and show no alert; the final close leaves no window
		// open.
		output = _game.Run("tap 评价提醒", "wait 1", "tap star4", "tap rateBtn", "wait 1");
		Assert.Contains("OpenURL: " + CommonConfig.GetReviewUrl(), output);
		Assert.DoesNotContain("AlertNode", _game.Tree());
		_game.Run("tap closeButton", "wait 1");
		Assert.Null(PopupManager.Instance.GetTopWindow());
	}

	[Fact]
	public void NoticeShowsCentredAndLeavesWhenItsAnimationEnds()
	{
		int posted = 0;
		object observer = new object();
		NotificationCenter.Default.Register("Guide8CheckNotification", observer, message => posted++);
		// Of the two calls, the notice on screen afterwards shows the text for ServerErrorKey2.
		EducationNode.Instance.showNoticeInformationNodeByErrorCode(ServerErrorCode.NONE, true);
		EducationNode.Instance.showNoticeInformationNodeByErrorCode(ServerErrorCode.ADS_NOT_PLAY, true);
		NoticeInformationNode notice = (NoticeInformationNode)GRoot.inst.FindOnScreen("NoticeInformationNode");
		Assert.Equal(Common.LocalizedStringForKey("ServerErrorKey2"), notice.infoNode.titleLabel.text);
		Vector2 centre = notice.LocalToGlobal(new Vector2(notice.width / 2, notice.height / 2));
		// The notice's centre must match the screen's centre to the nearest unit.
		Assert.Equal(GRoot.inst.width / 2, centre.x, 0);
		Assert.Equal(GRoot.inst.height / 2, centre.y, 0);
		_game.Run("wait 0.5");
		Assert.True(notice.playAni.playing);
		// When the animation ends the notice leaves, and Guide8CheckNotification has been posted
		// exactly once.
		_game.Run("wait 3");
		NotificationCenter.Default.RemoveRegister("Guide8CheckNotification", observer);
		Assert.Null(GRoot.inst.FindOnScreen("NoticeInformationNode"));
		Assert.Equal(1, posted);

		// Eighty characters do not fit on one line, so the label keeps a width of 1238 and grows
		// in height.
		EducationNode.Instance.showNoticeInformationNodeByString(new string('w', 80));
		notice = (NoticeInformationNode)GRoot.inst.FindOnScreen("NoticeInformationNode");
		Assert.Equal(AutoSizeType.Height, notice.infoNode.titleLabel.autoSize);
		Assert.Equal(1238, notice.infoNode.titleLabel.width);
		Assert.True(notice.infoNode.titleLabel.height > notice.infoNode.titleLabel.textFormat.size);
		_game.Run("wait 3");
	}

	[Fact]
	public void TransitionsReloadTheSceneOrOnlyUnloadAssetsThenClose()
	{
		int cancelled = 0;
		// An alert left open when the scene reloads gets its cancel callback.
		Show(new SimpleAlertWindow("", "Left behind", null, () => cancelled++));
		_game.Run("wait 1");
		PopupManager.Instance.ReloadEducationScene(EduScene.Main);
		List<string> output = _game.Run("wait 5");
		Assert.Equal(1, cancelled);
		int origin = output.IndexOf("Loading sceneIndex:OriginScene");
		int unload = output.IndexOf("Resources.UnloadUnusedAssets");
		// A full reload logs the origin scene, then the asset unload, then the main scene, in that
		// order.
		Assert.True(origin >= 0 && unload > origin && output.IndexOf("Loading sceneIndex:" + SceneName.EducationScene) > unload);
		string tree = _game.Tree();
		Assert.Contains("[EducationNode]", tree);
		Assert.DoesNotContain("TransitionNode", tree);

		// A window transition only unloads assets and restarts the music; no scene is loaded.
		Show(new TransitionWindow(SceneName.EducationScene, TransitionType.Window));
		output = _game.Run("wait 1");
		Assert.Contains("Resources.UnloadUnusedAssets", output);
		Assert.Contains("Audio: play music EducationBGM", output);
		Assert.DoesNotContain(output, line => line.StartsWith("Loading sceneIndex"));
		Assert.DoesNotContain("TransitionNode", _game.Tree());
	}
}
