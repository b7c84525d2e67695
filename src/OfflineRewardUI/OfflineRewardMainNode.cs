/*
 * Outer OfflineRewardUI component; its only bound child is the OfflineRewardAdapterNode, so the
 * reward panel is reached as adapterNode.mainNode.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace OfflineRewardUI
{
	public class OfflineRewardMainNode : GComponent
	{
		public OfflineRewardAdapterNode adapterNode;
		public const string URL = "ui://4ujne8btqqb0i";

		public OfflineRewardMainNode()
		{
		}

		public static OfflineRewardMainNode CreateInstance()
		{
			return (OfflineRewardMainNode)UIPackage.CreateObject("OfflineRewardUI", "OfflineRewardMainNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 must be the adapter component or the cast throws.
			adapterNode = (OfflineRewardAdapterNode)GetChildAt(0);
		}
	}
}
