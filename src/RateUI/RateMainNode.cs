/*
 * Outer RateUI component; its single bound child is the RateAdapterNode, through which the rating
 * panel is reached as adapterNode.mainNode.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace RateUI
{
	public class RateMainNode : GComponent
	{
		public RateAdapterNode adapterNode;
		public const string URL = "ui://tohc33x4qqb0c";

		public RateMainNode()
		{
		}

		public static RateMainNode CreateInstance()
		{
			return (RateMainNode)UIPackage.CreateObject("RateUI", "RateMainNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			adapterNode = (RateAdapterNode)GetChildAt(0);
		}
	}
}
