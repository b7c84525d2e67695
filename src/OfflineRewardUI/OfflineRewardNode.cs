/*
 * Binds the offline reward panel's VIP controller, images, labels, double and triple buttons, VIP
 * node and show transition, each fixed by position when ConstructFromXML runs.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace OfflineRewardUI
{
	public class OfflineRewardNode : GComponent
	{
		public Controller hadVip;
		public GImage titleNode;
		public GImage bg;
		public GTextField titleLabel;
		public OfflineRewardDoubleUpButton doubleBtn;
		public OfflineRewardTripleUPButton tripleBtn;
		public OfflineRewardVipNode vipNode;
		public GTextField countLabel;
		public Transition showAni;
		public const string URL = "ui://4ujne8btrj3j4";

		public OfflineRewardNode()
		{
		}

		public static OfflineRewardNode CreateInstance()
		{
			return (OfflineRewardNode)UIPackage.CreateObject("OfflineRewardUI", "OfflineRewardNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers are numbered apart from children; this is the component's first
			// controller.
			hadVip = GetControllerAt(0);
			titleNode = (GImage)GetChildAt(0);
			// Child 1 has no field, hence the jump to index 2.
			bg = (GImage)GetChildAt(2);
			titleLabel = (GTextField)GetChildAt(3);
			doubleBtn = (OfflineRewardDoubleUpButton)GetChildAt(4);
			tripleBtn = (OfflineRewardTripleUPButton)GetChildAt(5);
			vipNode = (OfflineRewardVipNode)GetChildAt(6);
			// Child 7 is also unbound, so the count label sits at index 8.
			countLabel = (GTextField)GetChildAt(8);
			showAni = GetTransitionAt(0);
		}
	}
}
