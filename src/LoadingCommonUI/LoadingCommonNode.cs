/*
 * Wraps a FairyGUI loading component: CreateInstance builds it from the LoadingCommonUI package,
 * and ConstructFromXML, run during that build, binds three children by their display-list
 * position.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace LoadingCommonUI
{
	public class LoadingCommonNode : GComponent
	{
		public LoadingBgNode bg;
		public GGraph entranceGraph;
		public GImage door;
		public const string URL = "ui://wo6ic6siirdrz";

		public LoadingCommonNode()
		{
		}

		public static LoadingCommonNode CreateInstance()
		{
			return (LoadingCommonNode)UIPackage.CreateObject("LoadingCommonUI", "LoadingCommonNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Base construction must run first, since the children exist only after it; each cast
			// throws if that slot holds another type.
			bg = (LoadingBgNode)GetChildAt(0);
			entranceGraph = (GGraph)GetChildAt(1);
			door = (GImage)GetChildAt(2);
		}
	}
}
