/*
 * Holds three RightButton instances at children 0, 1 and 2; each is constructed as a RightButton
 * only when EducationUIBinder.BindAll has mapped its URL.
 */
namespace EducationUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class RightBtnNodes : GComponent
	{
		public RightButton rightBtnNode1;
		public RightButton rightBtnNode2;
		public RightButton rightBtnNode3;
		public const string URL = "ui://i5c3g3lsk2jxtadj0m";

		public RightBtnNodes()
		{
		}
		
		public static RightBtnNodes CreateInstance()
		{
			return (RightBtnNodes)UIPackage.CreateObject("EducationUI", "RightBtnNodes");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// An InvalidCastException on any of these casts propagates out of CreateInstance.
			rightBtnNode1 = (RightButton)(this.GetChildAt(0));
			rightBtnNode2 = (RightButton)(this.GetChildAt(1));
			rightBtnNode3 = (RightButton)(this.GetChildAt(2));
		}
	}
}
