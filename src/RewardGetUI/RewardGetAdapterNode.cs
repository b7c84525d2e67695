/*
 * Wraps the reward-get adapter layer with a full-screen close button at child 0 and the
 * RewardGetNode panel at child 1, both bound after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace RewardGetUI
{
	public class RewardGetAdapterNode : GComponent
	{
		public GButton fullScreenCloseButton;
		public RewardGetNode mainNode;
		public const string URL = "ui://9ejfr4ekokj5a";

		public RewardGetAdapterNode()
		{
		}

		public static RewardGetAdapterNode CreateInstance()
		{
			return (RewardGetAdapterNode)UIPackage.CreateObject("RewardGetUI", "RewardGetAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			fullScreenCloseButton = (GButton)GetChildAt(0);
			mainNode = (RewardGetNode)GetChildAt(1);
		}
	}
}
