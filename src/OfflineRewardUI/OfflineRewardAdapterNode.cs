/*
 * Wraps the offline reward adapter layer, holding the OfflineRewardNode panel at child 0 and a
 * close button at child 1, both bound once base construction has built the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace OfflineRewardUI
{
	public class OfflineRewardAdapterNode : GComponent
	{
		public OfflineRewardNode mainNode;
		public GButton closeButton;
		public const string URL = "ui://4ujne8btrj3j1";

		public OfflineRewardAdapterNode()
		{
		}

		public static OfflineRewardAdapterNode CreateInstance()
		{
			return (OfflineRewardAdapterNode)UIPackage.CreateObject("OfflineRewardUI", "OfflineRewardAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The cast only succeeds if that child was created as an OfflineRewardNode.
			mainNode = (OfflineRewardNode)GetChildAt(0);
			closeButton = (GButton)GetChildAt(1);
		}
	}
}
