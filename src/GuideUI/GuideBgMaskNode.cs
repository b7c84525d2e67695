/*
 * Two-graph component: bg is child 0 and window is child 1, both GGraph, cached after base
 * construction.
 */
namespace GuideUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class GuideBgMaskNode : GComponent
	{
		public GGraph bg;
		public GGraph window;
		public const string URL = "ui://8zd6mgzzkp1zq";

		public GuideBgMaskNode()
		{
		}
		
		public static GuideBgMaskNode CreateInstance()
		{
			return (GuideBgMaskNode)UIPackage.CreateObject("GuideUI", "GuideBgMaskNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GGraph)(this.GetChildAt(0));
			// Same layout and field names as GuideCircleMaskNode; only the package item differs.
			window = (GGraph)(this.GetChildAt(1));
		}
	}
}
