/*
 * Button type from the CommonUI package whose ConstructFromXML exposes its first child, an image,
 * as background.
 */
namespace CommonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class AlertCancelButton : GButton
	{
		public GImage background;
		public const string URL = "ui://qplaitbvm3bp1c";

		public AlertCancelButton()
		{
		}
		
		public static AlertCancelButton CreateInstance()
		{
			return (AlertCancelButton)UIPackage.CreateObject("CommonUI", "AlertCancelButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Runs first so that the child read below already exists.
			base.ConstructFromXML(xml);

			background = (GImage)(this.GetChildAt(0));
		}
	}
}
