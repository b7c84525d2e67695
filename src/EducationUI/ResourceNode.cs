/*
 * GLabel subclass caching its addStatus controller, background image, add button, count text and
 * icon graph; child 1 is skipped, so the fields map to indices 0, 2, 3 and 4.
 */
namespace EducationUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class ResourceNode : GLabel
	{
		public Controller addStatus;
		public GImage bg;
		public GButton addBtn;
		public GTextField countLabel;
		public GGraph iconNode;
		public const string URL = "ui://i5c3g3lsp98ttadixz";

		public ResourceNode()
		{
		}
		
		public static ResourceNode CreateInstance()
		{
			return (ResourceNode)UIPackage.CreateObject("EducationUI", "ResourceNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers and children are separate lists, so index 0 here is unrelated to child
			// 0.
			addStatus = base.GetControllerAt(0);
			bg = (GImage)(this.GetChildAt(0));
			addBtn = (GButton)(this.GetChildAt(2));
			countLabel = (GTextField)(this.GetChildAt(3));
			iconNode = (GGraph)(this.GetChildAt(4));
		}
	}
}
