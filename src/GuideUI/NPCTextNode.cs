/*
 * Component caching an image, a rich-text label and a plain text label from children 1, 3 and 4;
 * children 0 and 2 get no field.
 */
namespace GuideUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class NPCTextNode : GComponent
	{
		public GImage bg;
		public GRichTextField npcLabel;
		public GTextField tipsLabel;
		public const string URL = "ui://8zd6mgzzxe2qx";

		public NPCTextNode()
		{
		}
		
		public static NPCTextNode CreateInstance()
		{
			return (NPCTextNode)UIPackage.CreateObject("GuideUI", "NPCTextNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)(this.GetChildAt(1));
			npcLabel = (GRichTextField)(this.GetChildAt(3));
			// Throws if the item has fewer than five children.
			tipsLabel = (GTextField)(this.GetChildAt(4));
		}
	}
}
