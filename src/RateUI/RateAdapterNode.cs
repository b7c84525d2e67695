/*
 * Wraps the rating adapter layer: a controller, a full-screen close button at child 0 and the
 * RateNode panel at child 1, bound after base construction creates the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace RateUI
{
	public class RateAdapterNode : GComponent
	{
		public Controller status;
		public GButton fullScreenCloseButton;
		public RateNode mainNode;
		public const string URL = "ui://tohc33x4lk683";

		public RateAdapterNode()
		{
		}

		public static RateAdapterNode CreateInstance()
		{
			return (RateAdapterNode)UIPackage.CreateObject("RateUI", "RateAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			status = GetControllerAt(0);
			fullScreenCloseButton = (GButton)GetChildAt(0);
			mainNode = (RateNode)GetChildAt(1);
		}
	}
}
