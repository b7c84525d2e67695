/*
 * GLabel subclass whose ConstructFromXML keeps its first transition in ani.
 */
namespace EducationUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class FreeNode1 : GLabel
	{
		public Transition ani;
		public const string URL = "ui://i5c3g3lsqrl1tadizf";

		public FreeNode1()
		{
		}
		
		public static FreeNode1 CreateInstance()
		{
			return (FreeNode1)UIPackage.CreateObject("EducationUI", "FreeNode1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// GetTransitionAt throws if the item defines no transition.
			ani = base.GetTransitionAt(0);
		}
	}
}
