/*
 * GLabel subclass caching its background image and a title text field, children 0 and 1, once
 * construction has created them.
 */
namespace EducationUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class NoticeInfoNode : GLabel
	{
		public GImage bg;
		public GTextField titleLabel;
		public const string URL = "ui://i5c3g3lstj1utadiw0";

		public NoticeInfoNode()
		{
		}
		
		public static NoticeInfoNode CreateInstance()
		{
			return (NoticeInfoNode)UIPackage.CreateObject("EducationUI", "NoticeInfoNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)(this.GetChildAt(0));
			// NoticeInformationNode casts its child 0 to this type, so this URL must be bound
			// first.
			titleLabel = (GTextField)(this.GetChildAt(1));
		}
	}
}
