/*
 * Component exposing a title text field, a GList, a button and rich-text content, read from
 * children 2 to 5 after base construction.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class IAPTransactionGetNode : GComponent
	{
		public GTextField titleLabel;
		public GList list;
		public GButton getBtn;
		public GRichTextField contentLabel;
		public const string URL = "ui://qplaitbvs3i4tadiz3";

		public IAPTransactionGetNode()
		{
		}
		
		public static IAPTransactionGetNode CreateInstance()
		{
			return (IAPTransactionGetNode)UIPackage.CreateObject("CommonUI", "IAPTransactionGetNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Binding starts at index 2 and children 0 and 1 get no field, so reordering children
			// in the package shifts every cast below.
			titleLabel = (GTextField)(this.GetChildAt(2));
			list = (GList)(this.GetChildAt(3));
			getBtn = (GButton)(this.GetChildAt(4));
			contentLabel = (GRichTextField)(this.GetChildAt(5));
		}
	}
}
