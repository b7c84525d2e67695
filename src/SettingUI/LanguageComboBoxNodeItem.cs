/*
 * A language list item button whose four background images are bound by child index 0 to 3 when
 * built from XML; the package layout must keep that order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace SettingUI
{
	/// <summary>
	/// 语言items
	/// </summary>
	public class LanguageComboBoxNodeItem : GButton
	{
		public GImage bg1;
		public GImage bg2;
		public GImage bg3;
		public GImage bg4;
		public const string URL = "ui://oo5yv8k9cabz4";

		
        // new 预置调用
        public static LanguageComboBoxNodeItem CreateInstance()
		{
			return (LanguageComboBoxNodeItem)UIPackage.CreateObject("SettingUI", "LanguageComboBoxNodeItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg1 = (GImage)GetChildAt(0);
			bg2 = (GImage)GetChildAt(1);
			bg3 = (GImage)GetChildAt(2);
			bg4 = (GImage)GetChildAt(3);
		}
	}





	
}
