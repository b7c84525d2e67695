/*
 * Wrapper whose only bound child, at index 0, is the IAPTransactionRewardIconNode1 cell.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class IAPTransactionRewardIconNode : GComponent
	{
		public IAPTransactionRewardIconNode1 cellNode;
		public const string URL = "ui://qplaitbvs3i4tadiz6";

		public IAPTransactionRewardIconNode()
		{
		}
		
		public static IAPTransactionRewardIconNode CreateInstance()
		{
			return (IAPTransactionRewardIconNode)UIPackage.CreateObject("CommonUI", "IAPTransactionRewardIconNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Requires the IAPTransactionRewardIconNode1 URL to be registered in
			// CommonUIBinder.BindAll.
			cellNode = (IAPTransactionRewardIconNode1)(this.GetChildAt(0));
		}
	}
}
