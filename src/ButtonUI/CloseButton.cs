/*
 * Button type from the ButtonUI package; after base construction, ConstructFromXML caches child 0
 * as the closeIcon image.
 */
namespace ButtonUI
{
	using FairyGUI;
	using FairyGUI.Utils;

	public partial class CloseButton : GButton
	{
		public GImage closeIcon;
		public const string URL = "ui://1urp4ybglb8ha66";

		public CloseButton()
		{
		}
		
		public static CloseButton CreateInstance()
		{
			return (CloseButton)UIPackage.CreateObject("ButtonUI", "CloseButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Throws if child 0 is missing or is not a GImage.
			closeIcon = (GImage)(this.GetChildAt(0));
		}
	}
}
