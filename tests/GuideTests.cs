/*
 * Walks the first guide from the NPC text to the settings window. In the shared game, the stored
 * guide progress is dropped and the guide is tapped through. Restart, pause and skip cases start
 * the host in separate processes on fresh data folders, so progress and choices carry over only
 * where a test reuses a folder. A custom trigger checks that one false condition keeps a guide
 * from starting.
 */
using System;
using System.IO;
using Xunit;

[Collection("game")]
public class GuideTests
{
	private const string WelcomeText = "WELCOME TO YOUR RESTAURANT! TAP TO GO ON.";
	private const string SettingsText = "OPEN THE SETTINGS.";
	private const string SkipPrompt = "是否要跳过所有引导!";

	private readonly GameFixture _game;

	public GuideTests(GameFixture game)
	{
		_game = game;
	}

	/// <summary>
	/// Each call gives a new empty folder, so a host process starts with no saved progress.
	/// </summary>
	private static string FreshDataPath()
	{
		string path = Path.Combine(Path.GetTempPath(), "guide-tests-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		return path;
	}

	[Fact]
	public void FirstGuideRunsFromTheNpcTextToTheSettingsWindow()
	{
		GuideDataHandler handler = DataHandler<GuideDataHandler>.Instance;
		// Fresh progress: the first guide starts again on the main screen.
		handler.DropDB();
		_game.Run("wait 1");
		Assert.Contains(WelcomeText, _game.Tree());

		_game.Run("tap touchGuideNode", "wait 1");
		string tree = _game.Tree();
		Assert.DoesNotContain(WelcomeText, tree);
		Assert.Contains(SettingsText, tree);
		// Waiting shows the guide holds on its settings step until the button is tapped.
		_game.Run("wait 2");
		Assert.True(handler.IsGuiding);

		// Tapping the target ends the last step, hands control back to the user and removes the
		// guide layer, leaving the settings window open.
		_game.Run("tap settingBtn", "wait 2");
		Assert.False(handler.IsGuiding);
		Assert.True(handler.CheckAllGuideComplete());
		Assert.Equal(GlobalControlType.User, Global.Instance.controlType);
		tree = _game.Tree();
		Assert.DoesNotContain("GuideNodeLayer", tree);
		Assert.Contains("SettingMainNode", tree);

		_game.Run("back", "wait 2");
		Assert.DoesNotContain("SettingMainNode", _game.Tree());
	}

	[Fact]
	public void CompletedGuideDoesNotRunAgainOnTheNextStart()
	{
		string dataPath = FreshDataPath();
		// The same folder is used for both runs. The first run logs the popup-check step while it
		// completes the guide.
		string first = GameFixture.RunHost(dataPath, "wait 15", "tap touchGuideNode", "wait 1", "tap settingBtn", "wait 2", "quit");
		Assert.Contains("guide.GetGuideCurrentStep.PopupCheckGuideStep", first);

		// On the second start nothing of the guide is logged or shown, only the normal main
		// screen.
		string second = GameFixture.RunHost(dataPath, "wait 15", "tree", "quit");
		Assert.Contains("settingBtn", second);
		Assert.DoesNotContain("guide.GetGuideCurrentStep", second);
		Assert.DoesNotContain(WelcomeText, second);
	}

	[Fact]
	public void RestartFromTheTestWindowStartsTheGuideAgainOnTheNewMainScreen()
	{
		string output = GameFixture.RunHost(FreshDataPath(), "wait 15", "tap touchGuideNode", "wait 1", "tap testButton", "wait 1", "tap 重启游戏", "wait 16", "tree", "quit");
		Assert.DoesNotContain("Exception", output);
		// LastIndexOf keeps only the tree printed after the restart.
		string screen = output.Substring(output.LastIndexOf("EducationAdapterNode ["));
		Assert.Contains(WelcomeText, screen);
		Assert.DoesNotContain("TestMainNode", screen);
	}

	[Fact]
	public void GuideRunningWhenTheAppComesBackAfterAnHourShowsOnTheNewMainScreen()
	{
		// Splitting on the screen's root gives three pieces: the text before the first tree, the
		// tree after coming back from the hour away, and the tree after tapping settings.
		string output = GameFixture.RunHost(FreshDataPath(), "wait 15", "pause", "wait 3700", "resume", "wait 15", "tree", "tap settingBtn", "wait 2", "tree", "quit");
		Assert.DoesNotContain("Exception", output);
		string[] screens = output.Split("EducationAdapterNode [");
		Assert.Equal(3, screens.Length);
		Assert.Contains(SettingsText, screens[1]);
		Assert.DoesNotContain("GuideNodeLayer", screens[2]);
		Assert.Contains("SettingMainNode", screens[2]);
	}

	public class NeverTrigger : GuideTrigger
	{
		/// <summary>
		/// Static so the test can read it; it is set to 0 just before the check.
		/// </summary>
		public static int Resets;

		public override bool GuideTriggered()
		{
			return false;
		}

		public override void ResetTrigger()
		{
			Resets++;
		}
	}

	[Fact]
	public void OneFailingConditionKeepsTheGuideFromStarting()
	{
		GuideConfig config = new GuideConfig { Id = 900, GuideName = "NeverGuide" };
		// Two conditions: the base trigger, and NeverTrigger named by its assembly-qualified type
		// name.
		config.Trigger.Condition.List.Add("GuideTrigger");
		config.Trigger.Condition.List.Add(typeof(NeverTrigger).AssemblyQualifiedName);
		config.Step.Add(new GuideStepConfig { Id = 1, InstanceName = "DelayGuideStep" });
		GuideData guide = new GuideData();
		guide.UpdateGuideConfig(config);
		guide.Init();
		guide.CreateCondition();
		NeverTrigger.Resets = 0;

		// The false condition blocks the guide. NeverTrigger is reset once, no step is made, and
		// the handler's current guide is not replaced.
		Assert.False(guide.CheckGuideTrigger());
		Assert.Equal(1, NeverTrigger.Resets);
		Assert.Null(guide.GuideCurrentStep);
		Assert.NotSame(guide, DataHandler<GuideDataHandler>.Instance.CurrentGuideData);
	}

	[Fact]
	public void SkipGuidePromptShowsOnceAndConfirmingCompletesTheGuides()
	{
		// The child processes inherit this variable from the test process; it is cleared in
		// finally.
		Environment.SetEnvironmentVariable("GAME_canSkipGuide", "true");
		try
		{
			string confirmed = GameFixture.RunHost(FreshDataPath(), "wait 15", "tree", "tap confirmButton", "wait 15", "tree", "quit");
			Assert.Contains(SkipPrompt, confirmed);
			Assert.Contains("settingBtn", confirmed);
			Assert.DoesNotContain("guide.GetGuideCurrentStep", confirmed);

			// Cancelling keeps the guides, but the choice is stored: no prompt on the next start.
			string dataPath = FreshDataPath();
			// The cancel choice is stored in this folder. The restart therefore shows no prompt
			// but still runs the touch step.
			string cancelled = GameFixture.RunHost(dataPath, "wait 15", "tree", "tap cancelButton", "wait 15", "quit");
			Assert.Contains(SkipPrompt, cancelled);
			Assert.Contains("guide.GetGuideCurrentStep.TouchGuideStep", cancelled);
			string restarted = GameFixture.RunHost(dataPath, "wait 15", "tree", "quit");
			Assert.DoesNotContain(SkipPrompt, restarted);
			Assert.Contains("guide.GetGuideCurrentStep.TouchGuideStep", restarted);
		}
		finally
		{
			Environment.SetEnvironmentVariable("GAME_canSkipGuide", null);
		}
	}
}
