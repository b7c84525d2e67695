/*
 * Binds the settings panel: a state controller, background and language label, combo buttons for
 * language, music and sound, two RestoreButton instances, a support button and the user name node,
 * each found by child position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace SettingUI
{
	public class SettingNode : GComponent
	{
		public Controller status;
		public GImage bg;
		public GTextField languageLabel;
		public LanguageComboBoxNode languageBtn;
		public MusicComboBoxButton musicBtn;
		public SoundComboBoxButton soundBtn;
		public RestoreButton restireBtn;
		public RestoreButton cancelSubscriptionBtn;
		public SupportButton supportBtn;
		public UserNameNode userNameNode;
		public const string URL = "ui://oo5yv8k9l1yb0";

		public SettingNode()
		{
		}

		public static SettingNode CreateInstance()
		{
			return (SettingNode)UIPackage.CreateObject("SettingUI", "SettingNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			status = GetControllerAt(0);
			// Child 0 is unbound, so binding begins at index 1.
			bg = (GImage)GetChildAt(1);
			languageLabel = (GTextField)GetChildAt(2);
			languageBtn = (LanguageComboBoxNode)GetChildAt(3);
			musicBtn = (MusicComboBoxButton)GetChildAt(4);
			soundBtn = (SoundComboBoxButton)GetChildAt(5);
			restireBtn = (RestoreButton)GetChildAt(6);
			// Two slots share the RestoreButton type, so only their index tells restireBtn from
			// cancelSubscriptionBtn.
			cancelSubscriptionBtn = (RestoreButton)GetChildAt(7);
			supportBtn = (SupportButton)GetChildAt(8);
			userNameNode = (UserNameNode)GetChildAt(9);
		}
	}
}
