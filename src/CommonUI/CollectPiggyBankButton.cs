/*
 * Button that caches its background image, two graph holders and an embedded CollectBarNode, read
 * from children 0 to 3 once ConstructFromXML has built them.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class CollectPiggyBankButton : GButton
	{
		public GImage bg;
		public GGraph iconSa;
		public GGraph gemSa;
		public CollectBarNode barNode;
		public const string URL = "ui://qplaitbvvhr8tadiym";

		public CollectPiggyBankButton()
		{
		}
		
		public static CollectPiggyBankButton CreateInstance()
		{
			return (CollectPiggyBankButton)UIPackage.CreateObject("CommonUI", "CollectPiggyBankButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)(this.GetChildAt(0));
			iconSa = (GGraph)(this.GetChildAt(1));
			gemSa = (GGraph)(this.GetChildAt(2));
			// Succeeds only when CollectBarNode's URL is registered, so that this child is built
			// as that subclass.
			barNode = (CollectBarNode)(this.GetChildAt(3));
		}
	}
}
