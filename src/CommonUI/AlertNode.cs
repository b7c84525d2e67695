/*
 * Outermost alert component; CreateInstance builds it from CommonUI, and ConstructFromXML caches
 * child 0 as the adapter node.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class AlertNode : GComponent
	{
		public AlertAdapterNode adapterNode;
		public const string URL = "ui://qplaitbvqqb0tadiyl";

		public AlertNode()
		{
		}
		
		public static AlertNode CreateInstance()
		{
			return (AlertNode)UIPackage.CreateObject("CommonUI", "AlertNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Chain: AlertNode holds AlertAdapterNode, which holds AlertContentNode.
			adapterNode = (AlertAdapterNode)(this.GetChildAt(0));
		}
	}
}
