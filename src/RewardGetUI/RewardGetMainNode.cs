/*
 * Outer RewardGetUI component; its one bound child is the RewardGetAdapterNode, which holds the
 * reward panel reached as adapterNode.mainNode.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace RewardGetUI
{
	public class RewardGetMainNode : GComponent
	{
		public RewardGetAdapterNode adapterNode;
		public const string URL = "ui://9ejfr4ekokj59";

		public RewardGetMainNode()
		{
		}

		public static RewardGetMainNode CreateInstance()
		{
			return (RewardGetMainNode)UIPackage.CreateObject("RewardGetUI", "RewardGetMainNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			adapterNode = (RewardGetAdapterNode)GetChildAt(0);
		}
	}
}
