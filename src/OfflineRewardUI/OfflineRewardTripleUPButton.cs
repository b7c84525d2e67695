/*
 * Extends GButton for the offline reward triple button: binds a controller for the count color, a
 * background, a count label and a gem group after the base button builds its parts.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace OfflineRewardUI
{
	public class OfflineRewardTripleUPButton : GButton
	{
		public Controller countColorStatus;
		public GImage bg;
		public GTextField countLabel;
		public GGroup gemGroup;
		public const string URL = "ui://4ujne8btrj3jtadivj";

		public OfflineRewardTripleUPButton()
		{
		}

		public static OfflineRewardTripleUPButton CreateInstance()
		{
			return (OfflineRewardTripleUPButton)UIPackage.CreateObject("OfflineRewardUI", "OfflineRewardTripleUPButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			countColorStatus = GetControllerAt(0);
			bg = (GImage)GetChildAt(0);
			// Child 1 is skipped, so the count label is the third child.
			countLabel = (GTextField)GetChildAt(2);
			gemGroup = (GGroup)GetChildAt(3);
		}
	}
}
