/*
 * GComponent counterpart of FreeNode1: after construction, ani holds transition 0 of the item.
 */
namespace EducationUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class FreeNode2 : GComponent
	{
		public Transition ani;
		public const string URL = "ui://i5c3g3lsnpjctadizh";

		public FreeNode2()
		{
		}
		
		public static FreeNode2 CreateInstance()
		{
			return (FreeNode2)UIPackage.CreateObject("EducationUI", "FreeNode2");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Used as RightButton's tipGraph child, so its URL must be bound before RightButton is
			// built.
			ani = base.GetTransitionAt(0);
		}
	}
}
