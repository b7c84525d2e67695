/*
 * Caches two GGraph children, bg at index 0 and window at index 1, after construction; the layout
 * matches GuideBgMaskNode but with a different URL.
 */
namespace GuideUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class GuideCircleMaskNode : GComponent
	{
		public GGraph bg;
		public GGraph window;
		public const string URL = "ui://8zd6mgzze8olo";

		public GuideCircleMaskNode()
		{
		}
		
		public static GuideCircleMaskNode CreateInstance()
		{
			return (GuideCircleMaskNode)UIPackage.CreateObject("GuideUI", "GuideCircleMaskNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GGraph)(this.GetChildAt(0));
			// Throws if the item has fewer than two children.
			window = (GGraph)(this.GetChildAt(1));
		}
	}
}
