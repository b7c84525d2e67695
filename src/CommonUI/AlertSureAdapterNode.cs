/*
 * Confirm-only alert layout that caches a text background, rich-text content, a single
 * AlertConfirmButton and a GGroup, taken in child order 0 to 3.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class AlertSureAdapterNode : GComponent
	{
		public GLabel background;
		public GRichTextField contentLabel;
		public AlertConfirmButton confirmButton;
		public GGroup mainGruop;
		public const string URL = "ui://qplaitbvf4hwtago";

		public AlertSureAdapterNode()
		{
		}
		
		public static AlertSureAdapterNode CreateInstance()
		{
			return (AlertSureAdapterNode)UIPackage.CreateObject("CommonUI", "AlertSureAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			background = (GLabel)(this.GetChildAt(0));
			contentLabel = (GRichTextField)(this.GetChildAt(1));
			confirmButton = (AlertConfirmButton)(this.GetChildAt(2));
			// Child 3 must be a GGroup; otherwise this cast throws during construction.
			mainGruop = (GGroup)(this.GetChildAt(3));
		}
	}
}
