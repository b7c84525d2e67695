/*
 * Popup shell for the confirm-only alert; after construction, adapterNode holds child 0, an
 * AlertSureAdapterNode.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class AlertSurePopupNode : GComponent
	{
		public AlertSureAdapterNode adapterNode;
		public const string URL = "ui://qplaitbvqqb0tadiyk";

		public AlertSurePopupNode()
		{
		}
		
		public static AlertSurePopupNode CreateInstance()
		{
			return (AlertSurePopupNode)UIPackage.CreateObject("CommonUI", "AlertSurePopupNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// This cast needs the AlertSureAdapterNode URL to be registered by
			// CommonUIBinder.BindAll.
			adapterNode = (AlertSureAdapterNode)(this.GetChildAt(0));
		}
	}
}
