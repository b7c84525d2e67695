/*
 * GLabel that wraps a NoticeInfoNode at child 0 and keeps its first transition as playAni.
 */
namespace EducationUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class NoticeInformationNode : GLabel
	{
		public NoticeInfoNode infoNode;
		public Transition playAni;
		public const string URL = "ui://i5c3g3lstj1utadivz";

		public NoticeInformationNode()
		{
		}
		
		public static NoticeInformationNode CreateInstance()
		{
			return (NoticeInformationNode)UIPackage.CreateObject("EducationUI", "NoticeInformationNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children are read before transitions here, but the two lookups are independent, so
			// the order of these lines does not matter.
			infoNode = (NoticeInfoNode)(this.GetChildAt(0));
			playAni = base.GetTransitionAt(0);
		}
	}
}
