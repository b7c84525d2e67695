/*
 * Extends GButton for the offline reward double button, binding a state controller, a background
 * image and an extra text field after the base button setup.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace OfflineRewardUI
{
	public class OfflineRewardDoubleUpButton : GButton
	{
		public Controller status;
		public GImage bg;
		public GTextField title1;
		public const string URL = "ui://4ujne8btrj3j2";

		public OfflineRewardDoubleUpButton()
		{
		}

		public static OfflineRewardDoubleUpButton CreateInstance()
		{
			return (OfflineRewardDoubleUpButton)UIPackage.CreateObject("OfflineRewardUI", "OfflineRewardDoubleUpButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			status = GetControllerAt(0);
			bg = (GImage)GetChildAt(0);
			// Child 1 has no field here, so the text field is read as the third child, index 2.
			title1 = (GTextField)GetChildAt(2);
		}
	}
}
