/*
 * Alert body component. After base construction it caches its status controller and five children
 * by position: a text background, rich-text content, and the confirm, cancel and close buttons.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class AlertContentNode : GComponent
	{
		public Controller status;
		public GLabel background;
		public GRichTextField contentLabel;
		public AlertConfirmButton confirmButton;
		public AlertCancelButton cancelButton;
		public GButton closeButton;
		public const string URL = "ui://qplaitbvm5umta7d";

		public AlertContentNode()
		{
		}
		
		public static AlertContentNode CreateInstance()
		{
			return (AlertContentNode)UIPackage.CreateObject("CommonUI", "AlertContentNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			status = base.GetControllerAt(0);
			background = (GLabel)(this.GetChildAt(0));
			contentLabel = (GRichTextField)(this.GetChildAt(1));
			// These two casts succeed only when CommonUIBinder.BindAll has mapped the button URLs
			// to AlertConfirmButton and AlertCancelButton.
			confirmButton = (AlertConfirmButton)(this.GetChildAt(2));
			cancelButton = (AlertCancelButton)(this.GetChildAt(3));
			closeButton = (GButton)(this.GetChildAt(4));
		}
	}
}
