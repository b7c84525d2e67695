/*
 * Treats the user name row as a button, binding a background, a GTextInput for the editable name
 * and a tips label; child 1 has no field.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace SettingUI
{
	public class UserNameNode : GButton
	{
		public GImage bg;
		public GTextInput userNameLabel;
		public GTextField tipsLabel;
		public const string URL = "ui://oo5yv8k9flbxf";

		public UserNameNode()
		{
		}

		public static UserNameNode CreateInstance()
		{
			return (UserNameNode)UIPackage.CreateObject("SettingUI", "UserNameNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			bg = (GImage)GetChildAt(0);
			userNameLabel = (GTextInput)GetChildAt(2);
			tipsLabel = (GTextField)GetChildAt(3);
		}
	}
}
