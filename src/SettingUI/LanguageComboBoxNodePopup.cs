/*
 * Popup component for the language combo box, exposing only its list, taken from child 1; child 0
 * has no field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace SettingUI
{
	public class LanguageComboBoxNodePopup : GComponent
	{
		public GList list;
		public const string URL = "ui://oo5yv8k9cabz5";

		public LanguageComboBoxNodePopup()
		{
		}

		public static LanguageComboBoxNodePopup CreateInstance()
		{
			return (LanguageComboBoxNodePopup)UIPackage.CreateObject("SettingUI", "LanguageComboBoxNodePopup");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			list = (GList)GetChildAt(1);
		}
	}
}
