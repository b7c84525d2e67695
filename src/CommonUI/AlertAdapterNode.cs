/*
 * Wraps an alert's content node: CreateInstance builds it from the CommonUI package, and
 * ConstructFromXML caches child 0 as contentNode.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class AlertAdapterNode : GComponent
	{
		public AlertContentNode contentNode;
		public const string URL = "ui://qplaitbvg7oo0";

		public AlertAdapterNode()
		{
		}
		
		public static AlertAdapterNode CreateInstance()
		{
			return (AlertAdapterNode)UIPackage.CreateObject("CommonUI", "AlertAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// This cast needs AlertContentNode's URL to be registered by CommonUIBinder.BindAll.
			contentNode = (AlertContentNode)(this.GetChildAt(0));
		}
	}
}
