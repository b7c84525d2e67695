/*
 * Button type that, once built, exposes its first controller as status and its first child image
 * as bg.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class AlertConfirmButton : GButton
	{
		public Controller status;
		public GImage bg;
		public const string URL = "ui://qplaitbvpfu211";

		public AlertConfirmButton()
		{
		}
		
		public static AlertConfirmButton CreateInstance()
		{
			return (AlertConfirmButton)UIPackage.CreateObject("CommonUI", "AlertConfirmButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller and child indices follow the package layout, and a missing index throws.
			status = base.GetControllerAt(0);
			bg = (GImage)(this.GetChildAt(0));
		}
	}
}
