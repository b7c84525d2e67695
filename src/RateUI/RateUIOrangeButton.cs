/*
 * GButton subclass for the rate panel's orange button that exposes just its first child, a
 * background image, once the base button has been constructed.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace RateUI
{
	public class RateUIOrangeButton : GButton
	{
		public GImage bg;
		public const string URL = "ui://tohc33x4g3sya";

		public RateUIOrangeButton()
		{
		}

		public static RateUIOrangeButton CreateInstance()
		{
			return (RateUIOrangeButton)UIPackage.CreateObject("RateUI", "RateUIOrangeButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)GetChildAt(0);
		}
	}
}
