/*
 * Cell component that caches its background image, a GLoader, and count and name text fields,
 * taken in child order 0 to 3.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class IAPTransactionRewardIconNode1 : GComponent
	{
		public GImage bg;
		public GLoader iconNode;
		public GTextField countLabel;
		public GTextField nameLabel;
		public const string URL = "ui://qplaitbvs3i4tadizc";

		public IAPTransactionRewardIconNode1()
		{
		}
		
		public static IAPTransactionRewardIconNode1 CreateInstance()
		{
			return (IAPTransactionRewardIconNode1)UIPackage.CreateObject("CommonUI", "IAPTransactionRewardIconNode1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)(this.GetChildAt(0));
			// Unlike the fixed bg image, a GLoader can have its content set by URL at runtime.
			iconNode = (GLoader)(this.GetChildAt(1));
			countLabel = (GTextField)(this.GetChildAt(2));
			nameLabel = (GTextField)(this.GetChildAt(3));
		}
	}
}
