/*
 * Component whose status controller and child 0, a GLoader, are cached once ConstructFromXML has
 * built them.
 */
namespace EducationUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class RightCellNode : GComponent
	{
		public Controller status;
		public GLoader iconNode;
		public const string URL = "ui://i5c3g3lsk2jxtadj0o";

		public RightCellNode()
		{
		}
		
		public static RightCellNode CreateInstance()
		{
			return (RightCellNode)UIPackage.CreateObject("EducationUI", "RightCellNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			status = base.GetControllerAt(0);
			// Used as RightButton's cellNode, so this URL must be bound before RightButton is
			// created.
			iconNode = (GLoader)(this.GetChildAt(0));
		}
	}
}
