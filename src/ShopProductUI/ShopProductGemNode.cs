/*
 * Binds a gem amount display: a background image, an icon image and a count label at children 0, 1
 * and 2, filled in after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace ShopProductUI
{
	public class ShopProductGemNode : GComponent
	{
		public GImage bg;
		public GImage iconNode;
		public GTextField countLabel;
		public const string URL = "ui://ga8a8pe0h27612";

		public ShopProductGemNode()
		{
		}

		public static ShopProductGemNode CreateInstance()
		{
			return (ShopProductGemNode)UIPackage.CreateObject("ShopProductUI", "ShopProductGemNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)GetChildAt(0);
			iconNode = (GImage)GetChildAt(1);
			// Reordering children in the editor shifts these indices and makes the casts fail.
			countLabel = (GTextField)GetChildAt(2);
		}
	}
}
