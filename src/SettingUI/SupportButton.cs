/*
 * GButton subclass for the settings panel's support button; it exposes only its first child, a
 * background image, bound after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace SettingUI
{
	public class SupportButton : GButton
	{
		public GImage bg;
		public const string URL = "ui://oo5yv8k9cabzc";

		public SupportButton()
		{
		}

		public static SupportButton CreateInstance()
		{
			return (SupportButton)UIPackage.CreateObject("SettingUI", "SupportButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)GetChildAt(0);
		}
	}
}
