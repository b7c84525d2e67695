/*
 * Binds the rating panel: a state controller, a title label, the RateUIOrangeButton and five star
 * buttons held in consecutive children 5 to 9.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace RateUI
{
	public class RateNode : GComponent
	{
		public Controller status;
		public GTextField titleLabel;
		public RateUIOrangeButton rateBtn;
		public GButton star1;
		public GButton star2;
		public GButton star3;
		public GButton star4;
		public GButton star5;
		public const string URL = "ui://tohc33x4lk685";

		public RateNode()
		{
		}

		public static RateNode CreateInstance()
		{
			return (RateNode)UIPackage.CreateObject("RateUI", "RateNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			status = GetControllerAt(0);
			// Children 0 to 2 have no fields, so the first bound child is index 3.
			titleLabel = (GTextField)GetChildAt(3);
			rateBtn = (RateUIOrangeButton)GetChildAt(4);
			// The star fields follow child order, so reordering the stars in the layout changes
			// which field gets which star.
			star1 = (GButton)GetChildAt(5);
			star2 = (GButton)GetChildAt(6);
			star3 = (GButton)GetChildAt(7);
			star4 = (GButton)GetChildAt(8);
			star5 = (GButton)GetChildAt(9);
		}
	}
}
