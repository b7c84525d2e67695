/*
 * Container that, after construction, caches a GButton at child 0 and an IAPTransactionGetNode at
 * child 1.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class IAPTransactionAdapterNode : GComponent
	{
		public GButton fullScreenCloseButton;
		public IAPTransactionGetNode mainNode;
		public const string URL = "ui://qplaitbvs3i4tadiz2";

		public IAPTransactionAdapterNode()
		{
		}
		
		public static IAPTransactionAdapterNode CreateInstance()
		{
			return (IAPTransactionAdapterNode)UIPackage.CreateObject("CommonUI", "IAPTransactionAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			fullScreenCloseButton = (GButton)(this.GetChildAt(0));
			// This cast relies on CommonUIBinder mapping IAPTransactionGetNode's URL.
			mainNode = (IAPTransactionGetNode)(this.GetChildAt(1));
		}
	}
}
