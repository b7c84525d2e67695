/*
 * Binds one shop product cell as a button: a discount and a hot controller, several badge and
 * background images, discount, price and hot labels, a ShopProductGemNode and a hot group, each
 * tied to a fixed child position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace ShopProductUI
{
	public class ShopProductCellNode : GButton
	{
		public Controller discountStatus;
		public Controller hotStatus;
		public GImage badgeBg1;
		public GImage badgeBg2;
		public GImage bg;
		public GImage badgeBg;
		public GTextField discountLabel;
		public GTextField priceLabel;
		public ShopProductGemNode gemNode;
		public GImage badgeBg3;
		public GTextField hotLabel;
		public GGroup hotGrounp;
		public const string URL = "ui://ga8a8pe0h2766";

		public ShopProductCellNode()
		{
		}

		public static ShopProductCellNode CreateInstance()
		{
			return (ShopProductCellNode)UIPackage.CreateObject("ShopProductUI", "ShopProductCellNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			discountStatus = GetControllerAt(0);
			// Controllers are indexed apart from children: controller 0 drives discountStatus and
			// controller 1 hotStatus.
			hotStatus = GetControllerAt(1);
			badgeBg1 = (GImage)GetChildAt(0);
			badgeBg2 = (GImage)GetChildAt(1);
			bg = (GImage)GetChildAt(2);
			// Child 3 has no field, so badgeBg is at index 4 while the fields from index 5 to 10
			// follow in order.
			badgeBg = (GImage)GetChildAt(4);
			discountLabel = (GTextField)GetChildAt(5);
			priceLabel = (GTextField)GetChildAt(6);
			gemNode = (ShopProductGemNode)GetChildAt(7);
			badgeBg3 = (GImage)GetChildAt(8);
			hotLabel = (GTextField)GetChildAt(9);
			hotGrounp = (GGroup)GetChildAt(10);
		}
	}
}
