/*
 * Binds the reward-get panel's title label, list and get button by their child position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace RewardGetUI
{
	public class RewardGetNode : GComponent
	{
		public GTextField titleLabel;
		public GList list;
		public GButton getBtn;
		public const string URL = "ui://9ejfr4ekokj55";

		public RewardGetNode()
		{
		}

		public static RewardGetNode CreateInstance()
		{
			return (RewardGetNode)UIPackage.CreateObject("RewardGetUI", "RewardGetNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 and 1 carry no fields, so binding starts at index 2.
			titleLabel = (GTextField)GetChildAt(2);
			list = (GList)GetChildAt(3);
			getBtn = (GButton)GetChildAt(4);
		}
	}
}
