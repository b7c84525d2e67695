/*
 * A language combo box that marks the current language's item as selected each time its dropdown
 * list is rendered.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace SettingUI
{
	/// <summary>
	/// 语言选择
	/// </summary>
	public class LanguageComboBoxNode : GComboBox
	{
		public GImage iconNode;
		public GImage arrorIcon;
		public const string URL = "ui://oo5yv8k9cabz6";

        public LanguageComboBoxNode()
        {

        }

        protected override void RenderDropdownList()
        {
            base.RenderDropdownList();

            string currentLanguage = Common.GetCurrentLanguage();
            foreach(var item in _list.GetChildren())
            {
                var itemNode = item.asButton;

                // Item names must equal the strings Common.GetCurrentLanguage returns; nothing is
                // deselected here.
                if(item.name == currentLanguage){
                    itemNode.selected = true;
                }
            }
        }

        // new 预置调用
        public static LanguageComboBoxNode CreateInstance()
		{
			return (LanguageComboBoxNode)UIPackage.CreateObject("SettingUI", "LanguageComboBoxNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 5 and 6 are bound by index, so the package layout must keep that order.
			iconNode = (GImage)GetChildAt(5);
			arrorIcon = (GImage)GetChildAt(6);
		}
	}





	
}
