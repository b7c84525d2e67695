/*
 * GButton subclass exposing child 4, a GGraph, as window after base construction.
 */
namespace GuideUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class GuideTouchNode : GButton
	{
		public GGraph window;
		public const string URL = "ui://8zd6mgzzqu4x6";

		public GuideTouchNode()
		{
		}
		
		public static GuideTouchNode CreateInstance()
		{
			return (GuideTouchNode)UIPackage.CreateObject("GuideUI", "GuideTouchNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Throws if child 4 is missing or is not a GGraph.
			window = (GGraph)(this.GetChildAt(4));
		}
	}
}
