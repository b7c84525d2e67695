/*
 * Wraps the shop adapter layer: a GLabel resource node at child 0, the ShopProductNode panel at
 * child 1 and a close button at child 2, bound after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace ShopProductUI
{
	public class ShopProductAdapterNode : GComponent
	{
		public GLabel resourceNode;
		public ShopProductNode mainNode;
		public GButton closeButton;
		public const string URL = "ui://ga8a8pe0h276j";

		public ShopProductAdapterNode()
		{
		}

		public static ShopProductAdapterNode CreateInstance()
		{
			return (ShopProductAdapterNode)UIPackage.CreateObject("ShopProductUI", "ShopProductAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			resourceNode = (GLabel)GetChildAt(0);
			mainNode = (ShopProductNode)GetChildAt(1);
			closeButton = (GButton)GetChildAt(2);
		}
	}
}
