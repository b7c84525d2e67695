/*
 * Outer ShopProductUI component with a background image at child 0 and the ShopProductAdapterNode
 * at child 1, through which the shop panel is reached as adapterNode.mainNode.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace ShopProductUI
{
	public class ShopProductMainNode : GComponent
	{
		public GImage bg;
		public ShopProductAdapterNode adapterNode;
		public const string URL = "ui://ga8a8pe0qqb013";

		public ShopProductMainNode()
		{
		}

		public static ShopProductMainNode CreateInstance()
		{
			return (ShopProductMainNode)UIPackage.CreateObject("ShopProductUI", "ShopProductMainNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)GetChildAt(0);
			adapterNode = (ShopProductAdapterNode)GetChildAt(1);
		}
	}
}
