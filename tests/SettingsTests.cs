/*
 * Drives the shared running game with scripted commands such as tap and wait. It then checks the
 * printed UI tree, the log lines each Run returns, saved user defaults and static game state. Most
 * tests open settings with OpenSettings and close them with CloseSettings, so the next test in the
 * collection starts from the main screen. Restart tests instead launch separate hosts through
 * RunHost on a fresh temporary data path, so a second start can read back what the first saved.
 * Tests that change global state put it back in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using FairyGUI;
using GamePurchasing;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>
/// Every class in the "game" collection gets the same GameFixture, and xUnit runs one collection's
/// tests one at a time, so state left by one test is seen by the next.
/// </summary>
[Collection("game")]
public class SettingsTests
{
	private readonly GameFixture _game;

	public SettingsTests(GameFixture game)
	{
		_game = game;
	}

	/// <summary>
	/// Waits a second after the tap so the window is in the printed tree, and returns that tree for
	/// the caller's own checks.
	/// </summary>
	private string OpenSettings()
	{
		_game.Run("tap settingBtn", "wait 1");
		string tree = _game.Tree();
		Assert.Contains("[SettingWindow]", tree);
		return tree;
	}

	/// <summary>
	/// Asserting the close makes a test that leaves settings open fail here, instead of breaking
	/// later tests that tap main-screen buttons.
	/// </summary>
	private void CloseSettings()
	{
		_game.Run("tap closeButton", "wait 1");
		Assert.DoesNotContain("[SettingWindow]", _game.Tree());
	}

	/// <summary>
	/// Run returns log lines as a list; joining them lets one Assert.Contains search the whole log.
	/// </summary>
	private static string Joined(System.Collections.Generic.List<string> log)
	{
		return string.Join("\n", log);
	}

	[Fact]
	public void SettingsOpenOnTheAndroidPageAndEitherCloseButtonClosesThem()
	{
		string tree = OpenSettings();
		Assert.Contains("mainNode [SettingNode] {status=android}", tree);
		CloseSettings();
		OpenSettings();
		// The second way out, the full-screen close button, must remove the window too.
		_game.Run("tap fullScreenCloseButton", "wait 1");
		Assert.DoesNotContain("[SettingWindow]", _game.Tree());
	}

	[Fact]
	public void MusicButtonMutesAndUnmutesMusic()
	{
		OpenSettings();
		// Music starts on, so the first tap mutes and the second tap returns it to on, which
		// leaves the switch as later tests expect.
		string log = Joined(_game.Run("tap musicBtn", "wait 0.2"));
		Assert.Contains("Audio: music muted", log);
		// The switch is saved as the string "no" or "yes" under GameMusicSwitch, and the button
		// reads up while muted and down while playing.
		Assert.Equal("no", Common.StringFromUserDefaults("GameMusicSwitch"));
		Assert.Contains("musicBtn [MusicComboBoxButton] \"Music\" {button=up}", _game.Tree());
		log = Joined(_game.Run("tap musicBtn", "wait 0.2"));
		Assert.Contains("Audio: music unmuted", log);
		Assert.Equal("yes", Common.StringFromUserDefaults("GameMusicSwitch"));
		Assert.Contains("musicBtn [MusicComboBoxButton] \"Music\" {button=down}", _game.Tree());
		CloseSettings();
	}

	[Fact]
	public void SoundButtonMutesTheSoundsAndFairyGuiSounds()
	{
		OpenSettings();
		string log = Joined(_game.Run("tap soundBtn", "wait 0.2"));
		Assert.Contains("Audio: sound muted", log);
		// Muting sound also drops FairyGUI's Stage sound volume to 0, and unmuting sets it back to
		// 1, so UI sounds follow the switch.
		Assert.Equal(0f, Stage.inst.soundVolume);
		Assert.Contains("soundBtn [SoundComboBoxButton] \"Sound\" {button=up}", _game.Tree());
		_game.Run("tap soundBtn", "wait 0.2");
		Assert.Equal(1f, Stage.inst.soundVolume);
		Assert.Equal("yes", Common.StringFromUserDefaults("GameSFXSwitch"));
		CloseSettings();
	}

	[Fact]
	public void SwitchesAreKeptAcrossARestartAndAppliedAtStart()
	{
		// A unique directory under the temp path gives this test its own saved data, so the two
		// starts share only what the first one saved.
		string dataPath = Path.Combine(Path.GetTempPath(), "settings-restart-" + Guid.NewGuid().ToString("N"));
		// The first start mutes both switches and quits; wait 15 lets boot reach the main screen
		// before any tap.
		GameFixture.RunHost(dataPath, "wait 15", "tap settingBtn", "wait 1", "tap musicBtn", "tap soundBtn", "quit");
		// The second start only opens settings and prints the tree, so the muted log lines show
		// the saved switches are applied at startup, not on a tap.
		string output = GameFixture.RunHost(dataPath, "wait 15", "tap settingBtn", "wait 1", "tree", "quit");
		Assert.Contains("Audio: music muted", output);
		Assert.Contains("Audio: sound muted", output);
		Assert.Contains("musicBtn [MusicComboBoxButton] \"Music\" {button=up}", output);
		Assert.Contains("soundBtn [SoundComboBoxButton] \"Sound\" {button=up}", output);
	}

	[Fact]
	public void ChoosingALanguageRebuildsTheMainScreenWithItsStrings()
	{
		OpenSettings();
		// Choosing a language closes settings and rebuilds the main screen; the two-second wait
		// covers that rebuild.
		_game.Run("tap languageBtn", "wait 0.2", "tap zh_CN", "wait 2");
		string tree = _game.Tree();
		Assert.Contains("EducationNode", tree);
		Assert.DoesNotContain("[SettingWindow]", tree);
		Assert.Equal("zh_CN", Common.GetCurrentLanguage());
		// String lookups must return the zh_CN text right after the choice, without a restart.
		Assert.Equal("没有可恢复的订阅。", Common.LocalizedStringForKey("unsubscribedtips", false));
		Assert.Contains("\"简体中文\"", OpenSettings());
		// Switching back to en leaves the shared game in English for the tests that follow.
		_game.Run("tap languageBtn", "wait 0.2", "tap en", "wait 2");
		Assert.Equal("en", Common.GetCurrentLanguage());
		Assert.Equal("You have no subscription to restore.", Common.LocalizedStringForKey("unsubscribedtips", false));
	}

	[Fact]
	public void TheViewsTextsFollowTheChosenLanguageAndItsStringsFile()
	{
		string dataPath = Path.Combine(Path.GetTempPath(), "settings-language-" + Guid.NewGuid().ToString("N"));
		// Runs in its own host so the saved language never touches the shared game; it also opens
		// the restore alert to check its confirm button text.
		string chinese = GameFixture.RunHost(dataPath, "wait 15", "tap settingBtn", "wait 1", "tap languageBtn", "wait 0.2", "tap zh_CN", "wait 2", "tap settingBtn", "wait 1", "tap restireBtn", "wait 1", "tree", "quit");
		Assert.Contains("languageLabel [GTextField] \"语言\"", chinese);
		Assert.Contains("cancelSubscriptionBtn [RestoreButton] \"取消订阅\"", chinese);
		Assert.Contains("confirmButton [AlertConfirmButton] \"确定\"", chinese);
		Assert.DoesNotContain("\"Music\"", chinese);

		// This start reads the saved zh_CN choice and prints the tree, then switches to en and
		// prints the tree again.
		string restarted = GameFixture.RunHost(dataPath, "wait 15", "tree", "tap settingBtn", "wait 1", "tap languageBtn", "wait 0.2", "tap en", "wait 2", "tap settingBtn", "wait 1", "tree", "quit");
		// With one marker per printed tree, screens[1] holds the tree from the Chinese start and
		// screens[2] holds the tree printed after switching to English.
		string[] screens = restarted.Split("EducationAdapterNode [");
		Assert.Contains("testButton [GButton] \"测试\"", screens[1]);
		Assert.Contains("languageLabel [GTextField] \"Language\"", screens[2]);
		Assert.Contains("musicBtn [MusicComboBoxButton] \"Music\"", screens[2]);
		Assert.Contains("testButton [GButton] \"Test\"", screens[2]);
	}

	[Fact]
	public void RestoreShowsTheUnsubscribedAlertWhileUnpaid()
	{
		OpenSettings();
		// With no purchase recorded, restore must not reach the store callback and shows an alert
		// with the unsubscribed tip instead.
		string log = Joined(_game.Run("tap restireBtn", "wait 1"));
		Assert.DoesNotContain("OnRestoredSubscription", log);
		Assert.Contains("[SimpleAlertWindow]", _game.Tree());
		Assert.Contains(Common.LocalizedStringForKey("unsubscribedtips", true), _game.Tree());
		_game.Run("tap confirmButton", "wait 1");
		Assert.DoesNotContain("[SimpleAlertWindow]", _game.Tree());
		CloseSettings();
	}

	[Fact]
	public void RestoreGoesThroughTheStoreWhenSomethingWasBought()
	{
		// Marks the subscription as bought so restore goes through the store; the finally block
		// clears it so other tests see an unpaid account.
		StoreAccount.SetPurchased(IAPManager.SubscriptionProductId, true);
		try
		{
			OpenSettings();
			string log = Joined(_game.Run("tap restireBtn", "wait 1"));
			Assert.Contains("Purchasing: restore transactions", log);
			Assert.Contains("OnRestoredSubscription", log);
			Assert.DoesNotContain("[SimpleAlertWindow]", _game.Tree());
			CloseSettings();
		}
		finally
		{
			StoreAccount.SetPurchased(IAPManager.SubscriptionProductId, false);
		}
	}

	[Fact]
	public void CancelSubscriptionOpensTheStoreSubscriptions()
	{
		OpenSettings();
		string log = Joined(_game.Run("tap cancelSubscriptionBtn"));
		// The log records the URL handed to OpenURL.
		Assert.Contains("OpenURL: itms-apps://apps.apple.com/account/subscriptions", log);
		CloseSettings();
	}

	[Fact]
	public void SupportHandsTheFeedbackMailToTheMailComposer()
	{
		OpenSettings();
		string log = Joined(_game.Run("tap supportBtn"));
		// The expected subject is built from the same localized format and app name, so the check
		// holds in either language.
		string subject = string.Format(Common.LocalizedStringForKey("{0} feedback", true), Common.LocalizedStringForKey("AppName", true));
		Assert.Contains("mail composer: subject \"" + subject + "\"", log);
		Assert.Contains(string.Format(Common.LocalizedStringForKey("version:{0}", true), Application.version), log);
		CloseSettings();
	}

	[Fact]
	public void NameEditorSavesAGoodNameAndRefusesEmptyBadOrLongOnes()
	{
		OpenSettings();
		// The window is found among GRoot's children to reach the name input through its node
		// chain.
		SettingWindow window = GRoot.inst.GetChildren().OfType<SettingWindow>().Single();
		GTextInput label = window.mainNode.adapterNode.mainNode.userNameNode.userNameLabel;
		// onSubmitEvent is non-public, so it is invoked through reflection with a null argument
		// rather than by a keyboard submit.
		MethodInfo submit = typeof(SettingWindow).GetMethod("onSubmitEvent", BindingFlags.NonPublic | BindingFlags.Instance);
		UserBaseDataHandler users = DataHandler<UserBaseDataHandler>.Instance;
		string original = users.GameBaseUserData.restaurantName;
		try
		{
			// Sets the input, submits it and returns the tree, so the tip it shows can be checked.
			Func<string, string> submitName = name =>
			{
				label.text = name;
				submit.Invoke(window, new object[] { null });
				return _game.Tree();
			};
			Assert.Contains(Common.LocalizedStringForKey("modified successful!", true), submitName("Chef Ana"));
			Assert.Equal("Chef Ana", users.GameBaseUserData.restaurantName);
			// An empty name is ignored and the saved name stays.
			submitName("");
			Assert.Equal("Chef Ana", users.GameBaseUserData.restaurantName);
			string refused = Common.LocalizedStringForKey("ServerErrorKey" + (int)ServerErrorCode.ILLEGAL_NAME, true);
			// Each of these names is refused with the ILLEGAL_NAME server error text, and the
			// input is reset to the saved name: a blocked word, a 21-letter string and eight
			// Chinese characters.
			foreach (string bad in new[] { "shit", "abcdefghijklmnopqrstu", "厨师厨师厨师厨师" })
			{
				// A three-second wait separates the tries, so each refusal tip is checked on its
				// own.
				_game.Run("wait 3");
				Assert.Contains(refused, submitName(bad));
				Assert.Equal("Chef Ana", users.GameBaseUserData.restaurantName);
				Assert.Equal("Chef Ana", label.text);
			}
		}
		finally
		{
			// Puts back the name the shared game had before the test.
			users.UpdateRestaurantName(original);
			_game.Run("wait 3");
			CloseSettings();
		}
	}

	[Fact]
	public void AnExtraAudioControllerFollowsTheMusicSwitch()
	{
		// An AudioController flagged as additional is configured through
		// SoundManager.configWithComponent, found by reflection, and must take its music state
		// from the saved switch.
		GameObject go = new GameObject("ExtraAudio");
		AudioController extra = go.AddComponent<AudioController>();
		extra.isAdditionalAudioController = true;
		MethodInfo configure = typeof(Common).Assembly.GetType("SoundManager").GetMethod("configWithComponent");
		try
		{
			// Configure runs after each switch change because the controller reads the switch when
			// it is configured.
			Common.setCustomSwitch(false, "GameMusicSwitch");
			configure.Invoke(null, new object[] { go });
			Assert.False(extra.musicEnabled);
			Common.setCustomSwitch(true, "GameMusicSwitch");
			configure.Invoke(null, new object[] { go });
			Assert.True(extra.musicEnabled);
		}
		finally
		{
			// Leaves music on and destroys the object, so no extra controller stays in the shared
			// game.
			Common.setCustomSwitch(true, "GameMusicSwitch");
			UnityEngine.Object.Destroy(go);
		}
	}
}
