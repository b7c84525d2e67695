/*
 * Wraps the settings adapter layer: a full-screen close button at child 0, the SettingNode panel
 * at child 1 and a close button at child 2.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace SettingUI
{
	public class SettingAdapterNode : GComponent
	{
		public GButton fullScreenCloseButton;
		public SettingNode mainNode;
		public GButton closeButton;
		public const string URL = "ui://oo5yv8k9h7o83";

		public SettingAdapterNode()
		{
		}

		public static SettingAdapterNode CreateInstance()
		{
			return (SettingAdapterNode)UIPackage.CreateObject("SettingUI", "SettingAdapterNode");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			fullScreenCloseButton = (GButton)GetChildAt(0);
			// The cast needs child 1 to be created as a SettingNode.
			mainNode = (SettingNode)GetChildAt(1);
			closeButton = (GButton)GetChildAt(2);
		}
	}
}
