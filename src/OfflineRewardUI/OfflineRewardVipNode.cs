/*
 * Types the VIP entry of the offline reward panel as a button, binding a second background image
 * and a label; child 1 stays unbound, so the label is read at index 2.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace OfflineRewardUI
{
	public class OfflineRewardVipNode : GButton
	{
		public GImage bg2;
		public GTextField vipLabel;
		public const string URL = "ui://4ujne8btkp1z8";

		public OfflineRewardVipNode()
		{
		}

		public static OfflineRewardVipNode CreateInstance()
		{
			return (OfflineRewardVipNode)UIPackage.CreateObject("OfflineRewardUI", "OfflineRewardVipNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg2 = (GImage)GetChildAt(0);
			vipLabel = (GTextField)GetChildAt(2);
		}
	}
}
