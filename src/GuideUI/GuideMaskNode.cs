/*
 * Exposes one GGraph, child 4, as window; children 0 to 3 get no field here.
 */
namespace GuideUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class GuideMaskNode : GComponent
	{
		public GGraph window;
		public const string URL = "ui://8zd6mgzzqu4x1";

		public GuideMaskNode()
		{
		}
		
		public static GuideMaskNode CreateInstance()
		{
			return (GuideMaskNode)UIPackage.CreateObject("GuideUI", "GuideMaskNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Throws if the item has fewer than five children.
			window = (GGraph)(this.GetChildAt(4));
		}
	}
}
