/*
 * Component exposing one text field, title, read from child 1 after the base constructor builds
 * the children.
 */
namespace EducationUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class FreeTitleNode1 : GComponent
	{
		public GTextField title;
		public const string URL = "ui://i5c3g3lsz3svtadj1u";

		public FreeTitleNode1()
		{
		}
		
		public static FreeTitleNode1 CreateInstance()
		{
			return (FreeTitleNode1)UIPackage.CreateObject("EducationUI", "FreeTitleNode1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 is not bound; the cast assumes that index 1 is a GTextField.
			title = (GTextField)(this.GetChildAt(1));
		}
	}
}
