/*
 * GButton subclass for the sound entry of the settings panel; its bound layout matches
 * MusicComboBoxButton: two backgrounds, an icon, a title label and a group.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace SettingUI
{
	public class SoundComboBoxButton : GButton
	{
		public GImage bg;
		public GImage bg1;
		public GImage getIcon;
		public GTextField titleLabel;
		public GGroup titleGroup;
		public const string URL = "ui://oo5yv8k9cabza";

		public SoundComboBoxButton()
		{
		}

		public static SoundComboBoxButton CreateInstance()
		{
			return (SoundComboBoxButton)UIPackage.CreateObject("SettingUI", "SoundComboBoxButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)GetChildAt(0);
			bg1 = (GImage)GetChildAt(1);
			getIcon = (GImage)GetChildAt(2);
			titleLabel = (GTextField)GetChildAt(3);
			// Child 4 is unbound, so the group comes from index 5.
			titleGroup = (GGroup)GetChildAt(5);
		}
	}
}
