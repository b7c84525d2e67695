/*
 * Binds one reward icon cell: a background image, a GLoader for the icon, and count and name
 * labels at children 0 to 3.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace RewardGetUI
{
	public class RewardIconNode : GComponent
	{
		public GImage bg;
		public GLoader iconNode;
		public GTextField countLabel;
		public GTextField nameLabel;
		public const string URL = "ui://9ejfr4ekokj57";

		public RewardIconNode()
		{
		}

		public static RewardIconNode CreateInstance()
		{
			return (RewardIconNode)UIPackage.CreateObject("RewardGetUI", "RewardIconNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)GetChildAt(0);
			// A GLoader, unlike a GImage, takes a URL at runtime, so the icon can be swapped per
			// reward.
			iconNode = (GLoader)GetChildAt(1);
			countLabel = (GTextField)GetChildAt(2);
			nameLabel = (GTextField)GetChildAt(3);
		}
	}
}
