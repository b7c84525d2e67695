/*
 * Button caching one controller, three children and three transitions by index; its RightCellNode
 * and FreeNode2 children need their URLs bound first.
 */
namespace EducationUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class RightButton : GButton
	{
		public Controller aniStatus;
		public RightCellNode cellNode;
		public FreeNode2 tipGraph;
		public GTextField timeLabel;
		public Transition showAni;
		public Transition standbyAni;
		public Transition leaveAni;
		public const string URL = "ui://i5c3g3lsk2jxtadj0n";

		public RightButton()
		{
		}
		
		public static RightButton CreateInstance()
		{
			return (RightButton)UIPackage.CreateObject("EducationUI", "RightButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			aniStatus = base.GetControllerAt(0);
			cellNode = (RightCellNode)(this.GetChildAt(0));
			tipGraph = (FreeNode2)(this.GetChildAt(1));
			timeLabel = (GTextField)(this.GetChildAt(2));
			// Transitions 0 to 2 map by position, so reordering them in the package swaps which
			// one each field holds.
			showAni = base.GetTransitionAt(0);
			standbyAni = base.GetTransitionAt(1);
			leaveAni = base.GetTransitionAt(2);
		}
	}
}
