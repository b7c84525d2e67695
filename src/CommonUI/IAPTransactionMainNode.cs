/*
 * Top-level component of this nesting: its child 0 is an IAPTransactionAdapterNode, which in turn
 * holds the IAPTransactionGetNode.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class IAPTransactionMainNode : GComponent
	{
		public IAPTransactionAdapterNode adapterNode;
		public const string URL = "ui://qplaitbvs3i4tadizb";

		public IAPTransactionMainNode()
		{
		}
		
		public static IAPTransactionMainNode CreateInstance()
		{
			return (IAPTransactionMainNode)UIPackage.CreateObject("CommonUI", "IAPTransactionMainNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Throws InvalidCastException if the adapter URL was not bound before creation.
			adapterNode = (IAPTransactionAdapterNode)(this.GetChildAt(0));
		}
	}
}
