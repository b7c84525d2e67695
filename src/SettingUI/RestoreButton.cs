/*
 * GButton subclass exposing its background image; SettingNode uses this class for two buttons,
 * restireBtn and cancelSubscriptionBtn.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace SettingUI
{
	public class RestoreButton : GButton
	{
		public GImage bg;
		public const string URL = "ui://oo5yv8k9cabzb";

		public RestoreButton()
		{
		}

		public static RestoreButton CreateInstance()
		{
			return (RestoreButton)UIPackage.CreateObject("SettingUI", "RestoreButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)GetChildAt(0);
		}
	}
}
