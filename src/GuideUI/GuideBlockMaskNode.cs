/*
 * Component with a single GGraph child at index 0, exposed as bg once ConstructFromXML has built
 * the children.
 */
namespace GuideUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class GuideBlockMaskNode : GComponent
	{
		public GGraph bg;
		public const string URL = "ui://8zd6mgzzkp1zp";

		public GuideBlockMaskNode()
		{
		}
		
		public static GuideBlockMaskNode CreateInstance()
		{
			return (GuideBlockMaskNode)UIPackage.CreateObject("GuideUI", "GuideBlockMaskNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Must run first, since the children do not exist before it.
			base.ConstructFromXML(xml);

			bg = (GGraph)(this.GetChildAt(0));
		}
	}
}
